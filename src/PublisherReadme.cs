/*
 * Asset data for a readme: icon, title, and sections each holding heading, body text and a link.
 */
using UnityEngine;

public class PublisherReadme : ScriptableObject
{
    public Texture2D icon;
    public string title;
    public Section[] sections;


    [System.Serializable]
    public class Section
    {
        public string heading;
        public string text;
        public string linkText;
        public string url;
    }
}

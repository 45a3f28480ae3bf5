/*
 * Counts elapsed seconds from the first frame and shows them rounded in the Text on this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    private Text score;
    public float scoreText;
    public bool isStartScore;

    public void Awake()
    {
        TryGetComponent(out score);
        if (score == null)
        {
            Debug.Log($"{typeof(Text)}이 존재하지 않습니다.");
            Debug.Break();
        }
        isStartScore = false;
    }
    public void Start()
    {
        StartScore();
    }
    public void StartScore()
    {
        isStartScore = true;

    }
    public void InitScore()
    {
        scoreText = 0f;
    }
    public void Update()
    {
        if(!isStartScore) { return; }
        scoreText += Time.deltaTime;
        // Mathf.Round gives the nearest whole number, so 2.6 seconds displays as Score : 3.
        score.text = $"Score : {Mathf.Round(scoreText)}";
    }
}

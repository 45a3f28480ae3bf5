/*
 * Declares an empty internal class with no fields or methods.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

internal class ServerProcessing
{
    
}

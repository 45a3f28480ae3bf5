/*
 * Runs an eight-question quiz once, when the player enters this trigger. Entry shows the quiz
 * panel and sets a flag that Update turns into a coroutine typing the question one character per
 * 0.1 seconds, then showing its answer buttons. Each answer button calls QuizTextButton, which
 * hides them, types that answer's reply and shows the next button; QuizNextButton asks the next
 * question, or after the eighth hides the panel and disables the collider.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Quiz : MonoBehaviour
{
    private BoxCollider boxCollider;
    private GameObject quiz;
    private bool quizStart;
    private string[] textString;
    private string[] quizString;
    private Text quizText;
    private int quizNum;
    private GameObject nextButton;
    private GameObject[] quizManager;

    void Start()
    {
        boxCollider = GetComponent<BoxCollider>();
        // GameObject.Find only finds active objects, so QuizCanvas must be active here; the Quiz
        // child below it may be inactive.
        quiz = GameObject.Find("QuizCanvas").transform.Find("Quiz").gameObject;
        nextButton = quiz.transform.Find("TextBackGround").Find("NextButton").gameObject;
        quizManager = new GameObject[8];
        for (int i = 0; i < quizManager.Length; i++)
        {
            // Slot i holds the object named Quiz{i+1}, so index 0 is Quiz1 and must match question
            // 0.
            quizManager[i] = quiz.transform.Find("QuizManager").Find($"Quiz{i+1}").gameObject;
        }

        quizString = new string[8];
        quizString[0] = "아래 보기의 대통령 중 가장 훌륭한 대통령을 뽑으시오.";
        quizString[1] = "가입하고 싶은 정당에 대해서 골라보시오";
        quizString[2] = "이 중에서 BTS 멤버를 고르시오.";
        quizString[3] = "대전 글로벌 게임잼에서 가장 마음에 들지 않는 것을 고르시오.";
        quizString[4] = "복용해보고 싶은 약을 골라보시오.";
        quizString[5] = "본인과 닮은 K-Pop 멤버를 고르시오.";
        quizString[6] = "다음 중 가장 싫어하는 운동을 고르시오.";
        quizString[7] = "열심히 활동하고 싶은 커뮤니티를 선택하시오!";

        textString = new string[32];
        textString[0] = "0";
        textString[1] = "1";
        textString[2] = "2";
        textString[3] = "3";
        textString[4] = "4";
        textString[5] = "5";
        textString[6] = "6";
        textString[7] = "7";
        textString[8] = "";
        textString[9] = "";
        textString[10] = "";
        textString[11] = "";
        textString[12] = "";
        textString[13] = "";
        textString[14] = "";
        textString[15] = "";
        textString[16] = "";
        textString[17] = "";
        textString[18] = "";
        textString[19] = "";
        textString[20] = "";
        textString[21] = "";
        textString[22] = "";
        textString[23] = "";
        textString[24] = "";
        textString[25] = "";
        textString[26] = "";
        textString[27] = "";
        textString[28] = "";
        textString[29] = "";
        textString[30] = "";
        textString[31] = "";
    }

    void Update()
    {
        if (quizStart)
        {
            // Runs once per entry: the coroutine clears quizStart before its first yield, within
            // this same call.
            StartCoroutine(QuizTextWrite(quizNum));
        }
    }

    IEnumerator QuizTextWrite(int num)
    {
        nextButton.SetActive(false);
        quizStart = false;
        quizText.text = "";
        for (int i = 0; i < quizString[num].Length; i++)
        {
            yield return new WaitForSeconds(0.1f);
            quizText.text += quizString[num][i].ToString();
        }
        // quizNum is still the shown question here; the increment below is why QuizTextButton uses
        // quizNum - 1 to find these buttons.
        quizManager[quizNum].SetActive(true);
        quizNum++;

    }

    IEnumerator TextWrite(int num)
    {
        quizText.text = "";
        // Types the reply for answer index num; for example num 3 types "3" after 0.1 seconds.
        for (int i = 0; i < textString[num].Length; i++)
        {
            yield return new WaitForSeconds(0.1f);
            quizText.text += textString[num][i].ToString();
        }
        nextButton.SetActive(true);
    }

    public void QuizTextButton(int num)
    {
        quizManager[quizNum - 1].SetActive(false);
        StartCoroutine(TextWrite(num));
    }

    public void QuizNextButton()
    {
        // After the eighth question quizNum is 8, equal to the array length, so the quiz ends
        // instead of indexing past it.
        if (quizString.Length == quizNum)
        {
            QuizEnd();
            return;
        }
        StartCoroutine(QuizTextWrite(quizNum));
    }

    public void QuizEnd()
    {
        quiz.SetActive(false);
        boxCollider.enabled = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && !quiz.activeSelf)
        {
            quiz.SetActive(true);
            quizText = GameObject.Find("QuizText").GetComponent<Text>();
            quizStart = true;
        }
    }

}

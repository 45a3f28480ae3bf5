using UnityEngine;

public class Portal : MonoBehaviour
{
    public Transform destination; // 이동 목적지

    // 충돌 이벤트 처리
    void OnCollisionEnter(Collision collision)
    {
        // 충돌한 객체가 플레이어인 경우
        if (collision.transform.CompareTag("Player"))
        {
            // 플레이어를 목적지로 이동
            MovePlayerToDestination(collision.transform);
        }
    }

    /// <summary>
    /// Only the Transform moves, so any Rigidbody velocity is kept. destination must be assigned.
    /// </summary>
    void MovePlayerToDestination(Transform playerTransform)
    {
        // 목적지 위치로 플레이어를 이동
        playerTransform.position = destination.position;
    }
}

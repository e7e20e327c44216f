/*
 * Spins the object named AvatarName about its vertical axis by each horizontal drag amount.
 */
using UnityEngine;

public class AvatarRect : MonoBehaviour
{
    public string AvatarName;
    private Transform avatarTrans;

    private void OnDrag(Vector2 delta)
    {
        if (avatarTrans == null)
        {
            // Found once, on the first drag, then cached.
            avatarTrans = GameObject.Find(AvatarName).transform;
        }
        avatarTrans.Rotate(new Vector3(0, -delta.x, 0));
    }
}

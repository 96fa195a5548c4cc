/*
 * Gives the player tank two weapons and tracks ammunition for one of them. Esla5 spends one of
 * curNum and waits timeBetweenShots through timestamp, while To5 has no count or delay. Update
 * fires them from the keyboard and from touches on two GUITextures. It also keeps curNum at 0 or
 * more and sets EnableShoot from it. Pickups tagged "threeRockets" or "fiveRockets" add to curNum.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class mytankattack : MonoBehaviour
{
    public Transform Talqa;
    public Transform TalqaEexp;
    public AudioClip TalqaSound;
    public AudioClip QazifaSound;
    public int qowwatDaf3 = 6000;
    public int qowwatDaf3rasas = 9000;
    /// <summary>
    /// Boxed bool read through RuntimeServices.ToBool. Update keeps it true while curNum is above 0
    /// and false at 0.
    /// </summary>
    public object EnableShoot;
    public Transform madfa3Eexp;
    public Transform qazifaty;
    /// <summary>
    /// Esla5 sets timestamp to now plus this value, and both Esla5 fire paths wait until Time.time
    /// reaches it.
    /// </summary>
    private float timeBetweenShots = 1.5f;
    public float timestamp;
    public int maxNum = 1000;
    public int minNum;
    public int curNum = 50;
    public GUITexture shootTexture;
    public GUITexture shootFireTexture;
    public Text BombText;

    public virtual void Awake()
    {
        EnableShoot = true;
    }

    public virtual void start()
    {
    }

    /// <summary>
    /// Adds only while curNum is 0 or more, so a negative count is left unchanged.
    /// </summary>
    public virtual void AdjustNum(int Adjust)
    {
        if (curNum >= 0)
            curNum += Adjust;
    }

    public virtual void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "threeRockets")
        {
            AdjustNum(3);
            BombText.text = string.Empty + curNum;
            Destroy(hit.gameObject);
        }
        else if (hit.gameObject.tag == "fiveRockets")
        {
            AdjustNum(5);
            BombText.text = string.Empty + curNum;
            Destroy(hit.gameObject);
        }
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("z"))
            To5();
        // Fires when the key is released, before curNum is clamped and EnableShoot updated below.
        // A shot at 1 leaves 0 and disables firing later in this same frame.
        if (Input.GetKeyUp("left ctrl") &&
            !(Time.time < timestamp) &&
            RuntimeServices.ToBool(EnableShoot))
            Esla5();
        if (curNum > 0)
            EnableShoot = true;
        if (curNum <= 0)
            curNum = 0;
        if (curNum == 0)
            EnableShoot = false;
        if (Input.touches.Length >= 1)
            for (var touchIndex = 0; touchIndex < Input.touchCount; touchIndex++)
            {
                var touch = Input.GetTouch(touchIndex);
                // A began touch on shootTexture that is off cooldown skips the second check
                // through continue. Otherwise, a began touch on shootFireTexture fires To5.
                if (touch.phase == TouchPhase.Began)
                    if (shootTexture.HitTest(touch.position) &&
                        !(Time.time < timestamp))
                    {
                        if (RuntimeServices.ToBool(EnableShoot))
                            Esla5();
                        continue;
                    }

                if (touch.phase == TouchPhase.Began)
                    if (shootFireTexture.HitTest(touch.position))
                        To5();
            }
    }

    public virtual void Esla5()
    {
        audio.PlayOneShot(QazifaSound);
        // transform.Find needs children named "madfa3yExp" and "madfa3y" under this object.
        Instantiate(madfa3Eexp, transform.Find("madfa3yExp").transform.position,
            Quaternion.identity);
        var shell = (Transform)Instantiate(qazifaty, transform.Find("madfa3y").transform.position,
            Quaternion.identity);
        // The shell spawns with identity rotation, so the relative force acts along this tank's
        // forward, 6000 by default.
        shell.rigidbody.AddRelativeForce(transform.forward * qowwatDaf3);
        curNum--;
        timestamp = Time.time + timeBetweenShots;
    }

    public virtual void To5()
    {
        audio.PlayOneShot(TalqaSound);
        Instantiate(TalqaEexp, transform.Find("rashashExp").transform.position,
            Quaternion.identity);
        // Same launch as Esla5 from the "rashash" child, using qowwatDaf3rasas (9000 by default),
        // with no ammunition or cooldown.
        var round = (Transform)Instantiate(Talqa, transform.Find("rashash").transform.position,
            Quaternion.identity);
        round.rigidbody.AddRelativeForce(transform.forward * qowwatDaf3rasas);
    }

    public virtual void changeColor()
    {
        shootTexture.color = Color.gray;
    }

    public virtual void Main()
    {
    }
}

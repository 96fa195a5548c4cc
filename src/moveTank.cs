/*
 * Runs an enemy tank each frame. It measures its X and Z offset to the object tagged "Me" and
 * casts a ray toward it to decide whether it sees it. It then drives, aims its turret and fires a
 * missile depending on moveType, range and a reload flag. moveType 0 drives straight while the
 * target is unseen or out of range, 1 chases inside SeePlayerRange and stops inside TankFireRange,
 * and 2 drives unless blocked. Hitting one of several tagged objects starts a back-up-and-turn
 * sequence that TranslateBackFN runs and ends.
 */
using System;
using UnityEngine;

[Serializable]
public class moveTank : MonoBehaviour
{
    /// <summary>
    /// Half-width of the square X/Z box, centred on the tank, inside which it fires and a moveType
    /// 1 tank stops. A value of 0 is never in range.
    /// </summary>
    public int TankFireRange;
    /// <summary>
    /// Half-width of the larger X/Z box in which a moveType 1 tank turns toward the target and
    /// drives at it.
    /// </summary>
    public int SeePlayerRange = 250;
    public int moveType;
    public float MoveTypeTimer = 45f;
    public bool tankInRange;
    /// <summary>
    /// Integer X and Z offsets to the target, which shootable writes each frame.
    /// </summary>
    public int chkdistX;
    public int chkdistZ;
    public float chkdistY;
    public Transform player;
    public Transform turret;
    public Transform firePosition;
    public GameObject missle;
    public float speed = 2f;
    /// <summary>
    /// Speed restored when a collision sequence ends and when a moveType 1 tank is outside fire
    /// range.
    /// </summary>
    public float SpeedAfterCollissionEnding = 2f;
    public int rotSpeed = 2;
    public int reloadTime = 3;
    public bool reload = true;
    public Vector3 moveDirection = new Vector3(0, 0, 1);
    public bool isRotating;
    public GameObject TankBullet;
    public AudioClip BulletSound;
    public float TankRotSpeed = 0.5f;
    public int Backspeed = 4;
    public float DawaranSpeed = 30f;
    /// <summary>
    /// Set by a collision. It blocks forward driving for moveType 1 and 2 until TranslateBackFN
    /// ends the sequence.
    /// </summary>
    public bool TasadomDone;
    public bool TranslateBack;
    /// <summary>
    /// With the defaults, the tank backs up alone for 2 s, then backs up while turning until 5 s,
    /// when RotateTimer ends the sequence.
    /// </summary>
    public float backwardTimer = 2f;
    public float TranslateBackTimer;
    public float RotateTimer = 5f;
    public Transform FireExp;
    public bool StaticTank;
    public AudioClip Distance_Aud;
    public AudioSource audioSource;
    /// <summary>
    /// Whether this tank saw the player on its last Update.
    /// </summary>
    [NonSerialized]
    public bool seePlayer;
    private bool RepeatAud = true;

    public virtual void Start()
    {
        // The target is looked up once by the tag "Me", so an object with that tag must exist when
        // Start runs.
        Vector3 centerOfMass = rigidbody.centerOfMass;
        centerOfMass.y = -11f;
        rigidbody.centerOfMass = centerOfMass;
        player = GameObject.FindWithTag("Me").transform;
    }

    public virtual void Awake()
    {
        RepeatAud = true;
    }

    public virtual void Update()
    {
        MoveTypeTimerFN();
        // TranslateFN drives a moveType 1 tank while it does not see the player and is out of range;
        // moveType 0 and 2 tanks drive in the lines below.
        TranslateFN();
        TranslateBackFN();
        // shootable and the raycast run after TranslateFN, so TranslateFN uses the previous
        // frame's seePlayer and tankInRange.
        shootable();
        var toPlayer = player.position - transform.position;
        RaycastHit hitInfo = new RaycastHit();
        // The ray has no length limit, so the first collider toward the target decides. A wall in
        // between clears seePlayer, while a hit on a "TankBullet" object sets it.
        Physics.Raycast(transform.position, toPlayer, out hitInfo);
        seePlayer = hitInfo.collider.gameObject.tag == "Me";
        if (!seePlayer)
        {
            seePlayer = hitInfo.collider.gameObject.tag == "TankBullet";
        }

        if (seePlayer == false || tankInRange == false)
        {
            if (moveType == 0 && StaticTank == false)
                transform.Translate(moveDirection * speed * Time.deltaTime);
        }
        else
        {
            // The distance sound plays once, then Swith_Repeat_fn allows it again 18 s later.
            if (tankInRange && RepeatAud &&
                Health.MeIsDead == false && TankControlling.AllowControl == true)
            {
                audioSource.PlayOneShot(Distance_Aud, 1f);
                RepeatAud = false;
                Invoke("Swith_Repeat_fn", 18);
            }

            var turretRotation = Quaternion.LookRotation(player.position - turret.position);
            // Slerp by deltaTime * 0.8 turns the turret part of the way each frame, so it eases
            // toward the target.
            turret.rotation = Quaternion.Slerp(turret.rotation, turretRotation,
                Time.deltaTime * 0.8f);
            if (reload && tankInRange && Health.MeIsDead == false)
            {
                // The missile takes firePosition's rotation, so the relative force pushes it along
                // firePosition's forward. The spawned instance replaces TankBullet.
                TankBullet = (GameObject)Instantiate(missle, firePosition.position, firePosition.rotation);
                Instantiate(FireExp, firePosition.transform.position,
                    Quaternion.identity);
                audioSource.PlayOneShot(BulletSound, 0.3f);
                TankBullet.rigidbody.AddRelativeForce(Vector3.forward * 5000);
                reload = false;
                // reloadNow sets reload again after reloadTime seconds, 3 by default.
                Invoke("reloadNow", reloadTime);
            }
        }

        if (moveType == 1 && StaticTank == false)
        {
            if (chkdistX < SeePlayerRange && chkdistZ < SeePlayerRange &&
                chkdistX > -SeePlayerRange && chkdistZ > -SeePlayerRange &&
                seePlayer == true && TasadomDone == false)
            {
                var bodyRotation = Quaternion.LookRotation(player.position - transform.position);
                var turretTarget = Quaternion.LookRotation(player.position - turret.position);
                turret.rotation = Quaternion.Slerp(turret.rotation, turretTarget,
                    Time.deltaTime * 0.8f);
                transform.rotation = Quaternion.Slerp(transform.rotation, bodyRotation,
                    Time.deltaTime * TankRotSpeed);
                transform.Translate(moveDirection * speed * Time.deltaTime);
            }

            // Runs every frame, so it also overrides the speed 0 set by a collision. Outside fire
            // range the speed comes back at once, though forward driving stays blocked while
            // TasadomDone is set.
            if (seePlayer == true && chkdistX < TankFireRange &&
                chkdistZ < TankFireRange && chkdistX > -TankFireRange &&
                chkdistZ > -TankFireRange)
                speed = 0;
            else
                speed = SpeedAfterCollissionEnding;
        }

        if (moveType == 2 && StaticTank == false && TasadomDone == false)
            transform.Translate(moveDirection * speed * Time.deltaTime);
    }

    public virtual void Swith_Repeat_fn()
    {
        RepeatAud = true;
    }

    public virtual void reloadNow()
    {
        reload = true;
    }

    public virtual void TranslateFN()
    {
        if (moveType == 1 && !TasadomDone && !seePlayer && !tankInRange && !StaticTank)
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
    }

    public virtual void shootable()
    {
        float tankX = transform.position.x;
        float tankZ = transform.position.z;
        float playerX = player.transform.position.x;
        float playerZ = player.transform.position.z;
        // Casting truncates toward zero, so offsets 12.7 and -3.2 become 12 and -3. Height is
        // ignored.
        chkdistX = (int)(playerX - tankX);
        chkdistZ = (int)(playerZ - tankZ);
        // With TankFireRange 100, offsets (40, -99) are in range and (40, 100) are not.
        if (chkdistX < TankFireRange && chkdistZ < TankFireRange &&
            chkdistX > -TankFireRange && chkdistZ > -TankFireRange)
            tankInRange = true;
        else
            tankInRange = false;
    }

    public virtual void OnCollisionEnter(Collision hit)
    {
        // Any of these tags stops the tank and starts the back-up sequence.
        if (hit.gameObject.tag == "AnyThing" ||
            hit.gameObject.tag == "T-90" ||
            hit.gameObject.tag == "Building" ||
            hit.gameObject.tag == "WideJedar" ||
            hit.gameObject.tag == "vehicle" ||
            hit.gameObject.tag == "Tiger-Tank" ||
            hit.gameObject.tag == "Merkava-Tank")
        {
            TasadomDone = true;
            TranslateBack = true;
            speed = 0;
        }
    }

    public virtual void RotateRight()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * DawaranSpeed);
    }

    public virtual void RotateLeft()
    {
        // Vector3.down turns the opposite way to RotateRight, at DawaranSpeed degrees per second.
        transform.Rotate(Vector3.down * Time.deltaTime * DawaranSpeed);
    }

    public virtual void MoveTypeTimerFN()
    {
        // Counts down to 0 and then holds there.
        MoveTypeTimer -= Time.deltaTime;
        if (!(MoveTypeTimer > 0))
            MoveTypeTimer = 0;
    }

    public virtual void TranslateBackFN()
    {
        if (TranslateBack)
        {
            // Backing continues through the turning phase until the sequence ends.
            transform.Translate(Vector3.back * Time.deltaTime * Backspeed);
            TranslateBackTimer += Time.deltaTime;
            if (!(TranslateBackTimer < backwardTimer))
            {
                RotateRight();
                if (!(TranslateBackTimer < RotateTimer))
                {
                    TranslateBack = false;
                    TasadomDone = false;
                    TranslateBackTimer = 0;
                    speed = SpeedAfterCollissionEnding;
                }
            }
        }
    }

    public virtual void AdjustTankPos_y()
    {
        // At 6.5 or above, the height snaps to 6, so 7.2 becomes 6. Below 6.5 it is left alone.
        if (!(transform.position.y < 6.5f))
        {
            Vector3 position = transform.position;
            position.y = 6;
            transform.position = position;
        }
    }
}

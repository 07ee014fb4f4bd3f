/*
 * Drives the player's saw. It eases horizontally toward the point SetNextPart gives and is
 * smoothed vertically in a second pass. While cutting, it tunes a CombineEffect from the angle of
 * movement. Death releases its rigidbodies and makes it jitter, and ResetMe restores it. StartSaw,
 * or entering the ScrewSoundCollider trigger, starts cutting. SetInvisibleSaw can start a
 * countdown that shrinks the blade holder to zero once it ends. Saved saw index 9 or below uses
 * skin 0, and any higher index uses skin 1.
 */
using UnityEngine;

public partial class WoodSaw : MonoBehaviour
{
    public Animator m_animator;
    public Transform m_holder;
    public AudioSource m_audio;
    public CombineEffect m_effect;
    /// <summary>
    /// This serves as the previous position when finding the direction of movement, and as the
    /// height that SetNextPart keeps.
    /// </summary>
    Vector3 m_oldPos;
    bool m_isCutting;
    /// <summary>
    /// A value of -1 means there is no countdown. A positive value counts down while cutting.
    /// </summary>
    float m_invisibleTimer;
    Vector3 m_vel;
    bool m_isReadyToCut;
    float m_timeSinceStateChanged;
    Vector3 m_desiredPos;
    Vector3 m_desiredVel;
    float m_oldNormalizedTime;
    AnimatorStateInfo m_stateInfo;
    float m_idleTime;

    public AudioClip m_sawSoundLoop;
    public AudioClip m_lazerSoundLoop;
    bool m_isDeath;
    public Rigidbody [] m_deathRgBodies;
    public GameObject [] m_deathColliders;
    public GameObject m_sawHolderObj;
    public GameObject [] m_skins;
    int m_currentSkin;
    float m_vibrateTimer;
    

    private void Awake()
    {
        I = this;
        m_oldPos = transform.position;
        m_desiredPos = transform.position;
        if (PlayerPrefsManager.GetCurrentSaw() <= 9)
            m_currentSkin = 0;
        else
            m_currentSkin = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps its own velocity, apart from the vertical smoothing's m_vel at the end of Update.
        transform.position = Vector3.SmoothDamp(transform.position, m_desiredPos, ref m_desiredVel, 0.15f);

        if (m_isCutting)
        { 
            // Once the countdown reaches zero and the saw is alive, the holder is scaled to zero.
            // It stays hidden until ResetMe sets the scale back to one.
            if (m_invisibleTimer != -1)
            {
                m_invisibleTimer -= Time.deltaTime;
                if(m_invisibleTimer <= 0 && !m_isDeath)
                {
                    m_holder.localScale = new Vector3(0,0,0);
                }
            }

            // This is the angle between the vector back to m_oldPos and -X. Below 20° the effect
            // gets a fixed calm setting. From 20° to 45° it is blended: at 32.5°, del is 0.5, so
            // the interval is 0.15 and the vibration 0.6. Above 45°, del stays 1, giving an
            // interval of 0.2 and vibration of 0.2.
            float angle = Vector3.Angle((m_oldPos - transform.position).normalized, new Vector3(-1, 0, 0));

            if (angle < 20)
            {
                m_effect.m_randomMode = CombineEffect.RandomMode.ALL;
                m_effect.m_interval = 0.2f;
                m_effect.m_vibrateAmount = 0.1f;
            }
            else
            {
                float del = 1;
                if (angle <= 45)
                {
                    del = (angle - 20) / 25;
                }

                m_effect.m_interval = Mathf.Lerp(0.1f, 0.2f, del);
                m_effect.m_vibrateAmount = Mathf.Lerp(1f, 0.2f, del);
            }
        }
        else
        {
            if (!m_isDeath)
            {
                transform.localEulerAngles = new Vector3(0, 0, -21);
            }
        }

        if(m_isDeath)
        {
            // Every 0.05 s the dead saw is pushed 0.1 units along x and along z, each with a 50/50
            // sign from Random.Range(0, 10).
            m_vibrateTimer -= Time.deltaTime;
            if(m_vibrateTimer <= 0)
            {
                m_vibrateTimer = 0.05f;
                Vector3 oldPos = transform.position;
                transform.position = new Vector3(oldPos.x + (Random.Range(0, 10) < 5 ? 0.1f : -0.1f), oldPos.y, oldPos.z + (Random.Range(0, 10) < 5 ? 0.1f : -0.1f));
            }
        }

        // The height is smoothed toward 3 units below m_oldPos.y using its own velocity m_vel.
        // m_oldPos then stores that target point for the next frame.
        Vector3 pos = new Vector3(transform.position.x, m_oldPos.y - 3f, transform.position.z);
        m_oldPos = transform.position;
        transform.position = Vector3.SmoothDamp(m_oldPos, pos, ref m_vel, 0.05f);
        m_oldPos = pos;
    }

    public bool IsDeath() { return m_isDeath; }

    /// <summary>
    /// Repeated calls do nothing. Each death rigidbody is pushed outward on the horizontal plane
    /// with 750 times its normalized world position, then spun about x.
    /// </summary>
    public void Death()
    {
        if (m_isDeath)
            return;
        m_holder.transform.gameObject.SetActive(false);
        GetComponent<MeshCollider>().enabled = false;
        m_isDeath = true;
        foreach (Rigidbody rg in m_deathRgBodies)
        {
            rg.isKinematic = false;
            Vector3 force = rg.transform.position.normalized * 750;
            rg.AddForce(new Vector3(force.x, 0, force.z));

            rg.AddTorque(new Vector3(5, 0, 0));
        }
    }

    public void ShowSaw(bool isShow)
    {
        m_holder.transform.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// The early returns skip SetActive calls when the active skin already matches the saved saw.
    /// m_skins needs at least two entries.
    /// </summary>
    public void UpdateSkin()
    {
        if (PlayerPrefsManager.GetCurrentSaw() <= 9)
        {
            if (m_currentSkin == 0)
                return;
            m_currentSkin = 0;
            m_skins[0].SetActive(true);
            m_skins[1].SetActive(false);
        }
        else
        {
            if(m_currentSkin == 1)
                return;
            m_currentSkin = 1;
            m_skins[0].SetActive(false);
            m_skins[1].SetActive(true);
        }
    }

    /// <summary>
    /// Only x and z come from the target. The height stays at the current m_oldPos.y.
    /// </summary>
    public void SetNextPart(Vector3 pos)
    {
        m_desiredPos = new Vector3(pos.x, m_oldPos.y, pos.z);
    }

    public void SetPosition(Vector3 pos)
    {
        // The saw is placed at height 100, and m_oldPos is synced so the next frame's direction
        // and height start from here.
        transform.position = new Vector3(pos.x, 100, pos.z);
        m_oldPos = transform.position;
    }

    public bool CanCut() { return  false; }

    public bool IsReadyToCut() { return m_isReadyToCut; }

    public float GetInvisibleTimer() { return m_invisibleTimer; }

    public bool IsInvisibleTimer() { return m_invisibleTimer > 0; }

    /// <summary>
    /// This is ignored once dead. Setting the timer to -1 cancels any pending invisibility
    /// countdown.
    /// </summary>
    public void StartSaw()
    {
        if (m_isDeath)
            return;
        m_holder.transform.gameObject.SetActive(true);
        m_isCutting = true;
        m_invisibleTimer = -1;
    }

    public bool IsCutting()
    {
        return m_isCutting;
    }

    public void StopSaw()
    {
    }

    public void SetInvisibleSaw(float invisibleTimer = -1)
    {
        m_invisibleTimer = invisibleTimer;
    }

    /// <summary>
    /// This turns the death rigidbodies back to kinematic with gravity off, hides the death
    /// colliders and re-enables the mesh collider. The saw ends at (0, 0, -20).
    /// </summary>
    public void ResetMe()
    {
        m_isDeath = false;
        m_sawHolderObj.SetActive(true);
        gameObject.layer = LayerMask.NameToLayer("WoodSaw");
        transform.position = new Vector3(0, 0, 0);
        m_animator.ResetTrigger("WithBoard");
        m_animator.ResetTrigger("Rot");
        m_animator.ResetTrigger("Death");
        m_animator.ResetTrigger("CutToRot");
        m_holder.localScale = new Vector3(1, 1, 1);
        foreach (Rigidbody rg in m_deathRgBodies)
        {
            rg.gameObject.SetActive(true);
            rg.isKinematic = true;
            rg.useGravity = false;

            Vector3 dir = (rg.transform.position.normalized * -1000);
            rg.AddForce(new Vector3(dir.x, 0, dir.z));
        
        }
        foreach (GameObject col in m_deathColliders)
            col.SetActive(false);
        GetComponent<MeshCollider>().enabled = true;
        transform.position = new Vector3(0, 0, -20);
    }

    private void OnTriggerEnter(Collider other)
    {
        
        // This only reacts to an object with this exact name. It starts cutting and deactivates
        // that collider, so the trigger fires once until the collider is turned back on.
        if(other.transform.gameObject.name.Equals("ScrewSoundCollider"))
        {
            gameObject.layer = LayerMask.NameToLayer("WoodSaw");
            m_isCutting = true;

            other.gameObject.SetActive(false);
        }
    }
}

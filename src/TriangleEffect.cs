/*
 * Draws burst effects from a pool of 24 triangle rays that Start creates as hidden children, so
 * Start must run before any Start* method. StartFocus, StartCelebrate and StartExplode set a flag
 * and show part of the pool; Update then runs whichever effects are flagged. The explosion also
 * drives the particle system, the dark and white overlays, the boom sound and a camera shake, and
 * it calls EndExplode itself when done. While Global.m_bPause or Global.m_bHalt is set, every
 * effect and the shake hold still and the particles pause.
 */
using UnityEngine;
using System.Collections.Generic;

public class TriangleEffect : MonoBehaviour
{
    public GameObject m_prefabTriangle;

    private List<GameObject> m_triangleList = new List<GameObject>();

    private bool m_bFocus;
    /// <summary>
    /// Focus places two rings: 24 rays spaced 30 degrees apart cover 720 degrees, so each direction
    /// gets two rays of different random lengths.
    /// </summary>
    private float m_focusDistance = 0.5f;
    private float m_focusAngle = 30f;

    private bool m_bCelebrate;
    private float m_celebrateSpeed = 100f;
    private float m_celebrateAngle = 30f;
    private Color m_celebrateStartColor = Color.yellow;
    private Color m_celebrateEndColor = Color.magenta;
    private float m_celebrateDuration = 1f;
    private float m_celebrateDelta;

    [HideInInspector]
    public bool m_bExplode;

    private float m_explodeSpeed = 300f;
    private float m_explodeAngle = 30f;
    private float m_explodeAlpha;
    private float m_explodeDelay;
    private float m_explodeScale;
    private float m_explodeScale2;
    private int m_explodeAxisNo;

    [HideInInspector]
    public int m_explodeBranch;

    public GameObject m_explodeEffect;
    public DarkScreen m_darkScreen;
    public WhiteScreen m_whiteScreen;

    public GameObject m_camera;
    private bool m_bEarthquake;
    private int m_earthquakeIndex;

    public SoundEffects m_soundEffects;

    // Use this for initialization
    void Start()
    {
        // EnableTriangles also assumes 24, so the pool size must change in both places.
        for (int i = 0; i < 24; i++)
        {
            GameObject triangle = Instantiate(m_prefabTriangle) as GameObject;
            triangle.transform.parent = transform;
            triangle.transform.localScale = new Vector3(1f, 1f, 1f);

            MeshRenderer mr = triangle.GetComponent<MeshRenderer>();
            mr.enabled = false;
            mr.sortingLayerName = "Default";
            mr.sortingOrder = 70;

            m_triangleList.Add(triangle);
        }
    }

    public void Reset()
    {
        m_bFocus = false;
        m_bCelebrate = false;
        EndExplode();
    }

    // Update is called once per frame
    void Update()
    {
        // Paused frames return before any effect runs, so timers, the shake and the triangles keep
        // their state until play resumes and the particles continue from where they stopped.
        ParticleSystem ps = m_explodeEffect.transform.Find("PS_Explode").particleSystem;
        if (Global.m_bPause || Global.m_bHalt)
        {
            if (ps.isPlaying)
            {
                ps.Pause();
            }

            return;
        }
        else if (ps.isPaused)
        {
            ps.Play();
        }

        // Triangle.
        Focus();
        Celebrate();
        Explode();

        Earthquake();
    }

    /// <summary>
    /// alpha is on a 0–255 scale and is divided into the 0–1 tint; num must not exceed 24. Example:
    /// (true, 12, white, 255) shows the first 12 rays opaque white and hides the other 12.
    /// </summary>
    private void EnableTriangles(bool bEnable, int num = 24, Color? color = null, float alpha = 64f)
    {
        Color c = color != null ? (Color)color : Color.white;
        for (int i = 0; i < num; i++)
        {
            MeshRenderer mr = m_triangleList[i].GetComponent<MeshRenderer>();
            mr.enabled = bEnable;

            if (bEnable)
            {
                c.a = alpha / 255f;
                mr.material.SetColor("_TintColor", c);
            }
        }

        for (int i = num; i < 24; i++)
        {
            MeshRenderer mr = m_triangleList[i].GetComponent<MeshRenderer>();
            mr.enabled = false;
        }
    }

    public void StartFocus()
    {
        m_bFocus = true;
        EnableTriangles(true);
    }

    public void EndFocus()
    {
        m_bFocus = false;
        EnableTriangles(false);
    }

    private void Focus()
    {
        if (!m_bFocus)
        {
            return;
        }

        int i = 0;
        foreach (GameObject triangle in m_triangleList)
        {
            // Recomputed every frame, so the rays flicker: the angle is i × 30 ± 6 degrees and the
            // length is 0.5 to 1.5 units from the centre.
            Quaternion quaternion = Quaternion.Euler(0f, 0f, i * m_focusAngle + Random.Range(-6f, 6f));
            triangle.transform.rotation = quaternion;
            triangle.transform.localPosition = quaternion * (Vector3.up * (m_focusDistance + Random.Range(0f, 1f)));
            i++;
        }
    }

    public void StartCelebrate()
    {
        m_bCelebrate = true;
        EnableTriangles(true, 12);
        m_celebrateDelta = 0f;
    }

    public void EndCelebrate()
    {
        m_bCelebrate = false;
        EnableTriangles(false, 12);
    }

    private void Celebrate()
    {
        if (!m_bCelebrate)
        {
            return;
        }

        for (int i = 0; i < 12; i++)
        {
            // All 12 rays share the centre and turn together by m_celebrateDelta.
            Quaternion quaternion = Quaternion.Euler(0f, 0f, i * m_celebrateAngle + m_celebrateDelta);
            m_triangleList[i].transform.rotation = quaternion;
            m_triangleList[i].transform.localPosition = Vector3.zero;

            // Time.time, not the time since StartCelebrate, drives the colour: PingPong over 1
            // second goes from yellow to magenta and back every 2 seconds, the same for all rays,
            // at a fixed alpha of 64.
            float lerp = Mathf.PingPong(Time.time, m_celebrateDuration) / m_celebrateDuration;
            Color color = Color.Lerp(m_celebrateStartColor, m_celebrateEndColor, lerp);
            color.a = 64f / 255f;
            m_triangleList[i].GetComponent<MeshRenderer>().material.SetColor("_TintColor", color);
        }

        m_celebrateDelta += m_celebrateSpeed * Time.deltaTime;
    }

    public void StartExplode(Vector3? centerPos = null)
    {
        Vector3 v = centerPos != null ? (Vector3)centerPos : Vector3.zero;

        m_bExplode = true;
        transform.localPosition = v;
        EnableTriangles(true, 12, Color.white, 255f);
        m_explodeDelay = 2f;
        m_explodeScale = 0.01f;
        m_explodeScale2 = 0f;

        int i = 0;
        foreach (GameObject triangle in m_triangleList)
        {
            // All 24 rays are placed though only 12 are shown: each gets a random tilt of 0–180
            // degrees on x and y, a z angle 30 degrees from the last, an offset of 0.2 units and a
            // scale of 0.01.
            Quaternion quaternion = Quaternion.Euler(Random.Range(0f, 180f), Random.Range(0f, 180f), i * m_explodeAngle);
            triangle.transform.rotation = quaternion;
            triangle.transform.localPosition = quaternion * (Vector3.up * 0.2f);
            triangle.transform.localScale = new Vector3(m_explodeScale, m_explodeScale, m_explodeScale);
            i++;
        }

        // Integer Random.Range excludes the maximum, so this is 0 or 1; Explode cycles the axis
        // through 0, 1 and 2 every frame anyway.
        m_explodeAxisNo = Random.Range(0, 2);
        m_darkScreen.Enable(64f);

        m_explodeEffect.transform.position = v;
        m_explodeEffect.transform.Find("PS_Explode").gameObject.SetActive(true);

        m_explodeBranch = 0;
    }

    public void EndExplode()
    {
        m_bExplode = false;
        EnableTriangles(false, 12);

        m_explodeEffect.transform.Find("PS_Explode").particleSystem.Stop();
        m_explodeEffect.transform.Find("PS_Explode").particleSystem.Clear();
        m_explodeEffect.transform.Find("PS_Explode").gameObject.SetActive(false);
        m_darkScreen.Disable();
        m_whiteScreen.Disable();
        EndEarthquake();

        transform.localPosition = Vector3.zero;
        transform.rotation = Quaternion.identity;
        foreach (GameObject triangle in m_triangleList)
        {
            triangle.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    private void Explode()
    {
        if (!m_bExplode)
        {
            return;
        }

        foreach (GameObject triangle in m_triangleList)
        {
            triangle.transform.localScale = new Vector3(m_explodeScale * 0.9f, m_explodeScale, m_explodeScale);
        }

        // Growth speeds up per frame, not per second: at 60 fps m_explodeScale2 rises by 0.0001
        // each frame, so after 60 frames the scale is about 0.01 + 0.0001 × 1830 ≈ 0.19. It stops
        // at 3.
        m_explodeScale2 += 0.006f * Time.deltaTime;
        m_explodeScale += m_explodeScale2;
        if (m_explodeScale >= 3f)
        {
            m_explodeScale = 3f;
        }
        

        switch (m_explodeAxisNo)
        {
            case 0:
                transform.Rotate(Vector3.up * m_explodeSpeed * Time.deltaTime);
                break;
            case 1:
                transform.Rotate(Vector3.forward * m_explodeSpeed * Time.deltaTime);
                break;
            case 2:
                transform.Rotate(Vector3.right * m_explodeSpeed * Time.deltaTime);
                break;
        }
        // Spin speed starts at 300 degrees per second, falls by 50 per second and holds at a floor
        // of 100. It is never raised again, so later explosions keep the lower speed.
        m_explodeSpeed -= 50f * Time.deltaTime;
        if (m_explodeSpeed < 100f)
        {
            m_explodeSpeed = 100f;
        }

        // The axis changes every frame, so the group wobbles about y, z and x in turn.
        m_explodeAxisNo++;
        if (m_explodeAxisNo == 3)
        {
            m_explodeAxisNo = 0;
        }

        switch (m_explodeBranch)
        {
            case 0: // Triangles' exploding.
                m_explodeDelay -= Time.deltaTime;
                if (m_explodeDelay <= 0)
                {
                    m_explodeDelay = 1f;
                    m_explodeEffect.transform.Find("PS_Explode").particleSystem.Play();
                    StartEarthquake();
                    m_soundEffects.Play_Boom();
                    m_explodeBranch++;                    
                }
                else if (m_explodeDelay < 2f - 0.1f && m_explodeDelay > 2f - 0.3f && !m_soundEffects.IsPlaying_Boom())
                {
                    m_soundEffects.Play_Boom();
                }
                break;

            case 1: // Firecracker's exploding.
                m_explodeDelay -= Time.deltaTime;
                if (m_explodeDelay <= 0)
                {
                    m_explodeAlpha = 0f;
                    m_whiteScreen.Enable(m_explodeAlpha);
                    m_explodeBranch++;
                }
                else if (m_explodeDelay <= 0.5f && m_explodeDelay >= 0.5f - 0.1f && !m_soundEffects.IsPlaying_Boom())
                {
                    m_soundEffects.Play_Boom();
                }
                break;

            case 2: // White screen enabling.
                m_explodeAlpha += 120f * Time.deltaTime;
                // Clamping to exactly 255 lets the equality test below fire; fading in at 120 per
                // second takes about 2.1 seconds.
                if (m_explodeAlpha >= 255f)
                {
                    m_explodeAlpha = 255f;
                }
                m_whiteScreen.Enable(m_explodeAlpha);

                if (m_explodeAlpha == 255f)
                {
                    // The white screen is fully opaque at this point, so the triangles, the
                    // particles and the dark screen are removed while it is up.
                    EnableTriangles(false, 12);
                    m_explodeEffect.transform.Find("PS_Explode").particleSystem.Stop();
                    m_explodeEffect.transform.Find("PS_Explode").particleSystem.Clear();
                    m_darkScreen.Disable();
                    m_explodeBranch++;
                }
                break;

            case 3: // White screen disabling.
                // Fades out at 300 per second, which takes about 0.85 seconds, and clamps to
                // exactly 0 so the test below ends the explosion.
                m_explodeAlpha -= 300f * Time.deltaTime;
                if (m_explodeAlpha <= 0)
                {
                    m_explodeAlpha = 0f;
                }
                m_whiteScreen.Enable(m_explodeAlpha);

                if (m_explodeAlpha == 0f)
                {
                    EndExplode();
                }
                break;
        }
    }

    public void StartEarthquake()
    {
        m_bEarthquake = true;
    }

    public void EndEarthquake()
    {
        m_bEarthquake = false;
        m_camera.transform.position = new Vector3(0,0,m_camera.transform.position.z);
    }

    private void Earthquake()
    {
        if (!m_bEarthquake)
        {
            return;
        }

        float[] xOffset = { -2f, 2f, 2f, -2f };
        float[] yOffset = { -2f, 2f, -2f, 2f };
        // Each frame picks the next diagonal corner (±2, ±2) and divides it by a random 50–100, so
        // the camera moves 0.02 to 0.04 units on each axis.
        m_camera.transform.position = new Vector3(xOffset[m_earthquakeIndex] / Random.Range(50f, 100f), yOffset[m_earthquakeIndex] / Random.Range(50f, 100f), m_camera.transform.position.z);

        m_earthquakeIndex++;
        if (m_earthquakeIndex == xOffset.Length)
        {
            m_earthquakeIndex = 0;
        }
    }
}

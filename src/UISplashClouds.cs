/*
 * Drifts each child Image of this object across the splash canvas as a cloud, moving it right by a
 * fixed amount every frame. Awake scatters the clouds and gives each a random scale, alpha and
 * speed. Update sends any cloud that leaves the right edge back past the left edge with new random
 * values.
 */
using UnityEngine.UI;
using UnityEngine;

public class UISplashClouds : MonoBehaviour
{
    public Image[] m_ImageClouds;
    public float[] m_Speeds;

    private float m_screenWidth;
    void Awake()
    {
        m_screenWidth = GameObject.Find("Canvas - UI").GetComponent<RectTransform>().rect.width;
        // Replaces any array set in the inspector with the child Images found at runtime, and the
        // speed array is sized to match.
        m_ImageClouds = gameObject.GetComponentsInChildren<Image>();
        m_Speeds = new float[m_ImageClouds.Length];

        for (var i = 0; i < m_ImageClouds.Length; i++)
        {
            float x = Random.Range(-m_screenWidth / 2 - 300, m_screenWidth / 2 + 300);
            // This is the integer overload of Random.Range, so y is a whole number from 0 to 379.
            float y = Random.Range(0, 380);
            m_ImageClouds[i].rectTransform.localPosition = new Vector3(x, y, 0);

            // Speed is three times the scale, so larger clouds move faster: a scale of 0.5 gives
            // 1.5 units per frame.
            m_Speeds[i] = Random.Range(0.4f, 1.0f);
            m_ImageClouds[i].rectTransform.localScale = new Vector3(m_Speeds[i], m_Speeds[i], m_Speeds[i]);
            m_Speeds[i] *= 3;

            m_ImageClouds[i].GetComponent<CanvasRenderer>().SetAlpha(Random.Range(0.4f, 1.0f));
        }
    }

    void Update()
    {
        for (var i = 0; i < m_ImageClouds.Length; i++)
        {
            m_ImageClouds[i].rectTransform.localPosition = new Vector3(m_ImageClouds[i].rectTransform.localPosition.x + m_Speeds[i],
                m_ImageClouds[i].rectTransform.localPosition.y,
                m_ImageClouds[i].rectTransform.localPosition.z);

            if (m_ImageClouds[i].rectTransform.localPosition.x >= m_screenWidth / 2 + (m_ImageClouds[i].rectTransform.sizeDelta.x / 2))
            {
                m_Speeds[i] = Random.Range(0.4f, 1.0f);
                m_ImageClouds[i].rectTransform.localScale = new Vector3(m_Speeds[i], m_Speeds[i], m_Speeds[i]);
                m_Speeds[i] *= 3;

                m_ImageClouds[i].GetComponent<CanvasRenderer>().SetAlpha(Random.Range(0.4f, 1.0f));
                // The new scale sets the restart point, for example -960 - 200 × 0.5 = -1060 for a
                // 200-wide cloud on a 1920-wide canvas; y is kept.
                m_ImageClouds[i].rectTransform.localPosition = new Vector3(-m_screenWidth / 2 - m_ImageClouds[i].rectTransform.sizeDelta.x * m_ImageClouds[i].rectTransform.localScale.x,
                    m_ImageClouds[i].rectTransform.localPosition.y,
                    m_ImageClouds[i].rectTransform.localPosition.z);
            }
        }
    }
}

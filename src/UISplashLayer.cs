/*
 * Animates the splash screen and opens the main scene when the Enter button is clicked. Awake
 * starts the menu music, shuffles the city buildings, lines them up leftward from x = 1920 and
 * hides the title on narrow screens. Each frame, Update swings the head, spins both wheels and
 * slides the building node right. Once the front building passes the right edge, it moves behind
 * the last one so the skyline loops.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

public class UISplashLayer : MonoBehaviour
{
    public Button m_ButtonEnter;
    public Image m_ImageHead;
    public float HeadTurnMax;
    public float HeadTurnSpeed;
    private float HeadTurn;

    public GameObject CityBuildingNode;
    public Image[] CityBuilding;
    private float CityBuildingOffset;
    public float CityBuildingSpeed = 2f;

    private ArrayList m_ImagesCityBuilding = new ArrayList();
    public float CityBuildingIntervals = 10;

    public Transform m_TransWheelF;
    public Transform m_TransWheelB;
    public float WheelSpeed;
    public GameObject m_Title;

    private float m_screenWidth;
    void Awake()
    {
        m_screenWidth = GameObject.Find("Canvas - UI").GetComponent<RectTransform>().rect.width;
        MusicControl.instance.PlayMusic(MusicEnum.Menu);

        // An exception during setup is logged and ends the remaining setup steps.
        try
        {
            CityBuildingOffset = 1920;
            m_ButtonEnter.onClick.AddListener(onClickEnter);

            ArrayList arrayList = new ArrayList();
            for(var i = 0; i < CityBuilding.Length; i++)
            {
                arrayList.Add(CityBuilding[i]);
            }

            // Random removal from a copy gives every building order an equal chance.
            while(true)
            {
                if(arrayList.Count == 0)
                {
                    break;
                }
                int index = Random.Range(0, arrayList.Count);

                m_ImagesCityBuilding.Add(arrayList[index]);
                arrayList.RemoveAt(index);
            }

            for (var i = 0; i < m_ImagesCityBuilding.Count;i++)
            {
                ((Image)m_ImagesCityBuilding[i]).rectTransform.localPosition = new Vector3(CityBuildingOffset, 0, 0);
                // Each building is placed left of the previous one. With an interval of 10 and
                // widths of 300 and 200, they sit at 1920 and 1610, and the next free slot is
                // 1400.
                CityBuildingOffset -= (CityBuildingIntervals + ((Image)m_ImagesCityBuilding[i]).rectTransform.sizeDelta.x);
            }

            var scaler = gameObject.transform.root.GetComponent<CanvasScaler>();
            var canvas = gameObject.transform.root.GetComponent<Canvas>();
            if (canvas != null && scaler != null)
            {
                // Multiplies the canvas aspect ratio by the reference height: 16:9 at height 1080
                // gives 1920, while 4:3 gives 1440, which hides the title.
                var aspect = canvas.pixelRect.width / canvas.pixelRect.height * scaler.referenceResolution.y;
                if (aspect < 1600)
                {
                    m_Title.SetActive(false);
                }
            }
        }
        catch(System.Exception e)
        {
            Debug.LogError("e = " + e);
        }
    }

    public void onClickEnter()
    {
        GameTools.LoadLevel("MainScene");
    }

    void Update()
    {
        HeadTurn += HeadTurnSpeed;
        if (HeadTurn >= HeadTurnMax)
        {
            HeadTurnSpeed = -HeadTurnSpeed;
            HeadTurn = HeadTurnMax;
        }
        else if (HeadTurn <= -HeadTurnMax)
        {
            HeadTurnSpeed = -HeadTurnSpeed;
            HeadTurn = -HeadTurnMax;
        }
        // Resetting to identity before Rotate makes HeadTurn an absolute angle instead of an
        // accumulating one.
        m_ImageHead.transform.localRotation = Quaternion.identity;
        m_ImageHead.transform.Rotate(0, 0, HeadTurn);

        m_TransWheelF.Rotate(0, 0, WheelSpeed);
        m_TransWheelB.Rotate(0, 0, WheelSpeed);

        Vector3 offset = CityBuildingNode.transform.localPosition;
        offset.x += CityBuildingSpeed;
        CityBuildingNode.transform.localPosition = offset;

        Image img = (Image)m_ImagesCityBuilding[0];
        // Adding the node's offset gives the building's position in the node's parent. Only the
        // front building is tested, so at most one building is recycled per frame.
        if (img.transform.localPosition.x + img.transform.parent.localPosition.x > m_screenWidth / 2 + img.rectTransform.sizeDelta.x + CityBuildingIntervals)
        {
            m_ImagesCityBuilding.RemoveAt(0);
            m_ImagesCityBuilding.Add(img);
            img.rectTransform.localPosition = new Vector3(CityBuildingOffset, 0, 0);
            CityBuildingOffset -= (CityBuildingIntervals + img.rectTransform.sizeDelta.x);
            
        }
    }
}

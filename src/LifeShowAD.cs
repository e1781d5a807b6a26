using UnityEngine;

/// <summary>
/// Requests one image ad at the lifecycle moment picked by m_type, or repeatedly on a timer for
/// UPDATE.
/// </summary>
public class LifeShowAD : MonoBehaviour
{
    [SerializeField]
    public LifeType m_type;

    [SerializeField]
    public float m_ADTime;

    [SerializeField]
    public int m_ADIndex;

    float CountTime;
    // Awake is called when the script instance is being loaded.
    void Awake()
    {
        // Primed here so the first UPDATE ad waits a full m_ADTime instead of firing at once.
        CountTime = m_ADTime;
        if (m_type == LifeType.AWAKE)
            SDKManager.Instance.AdShowRequest_Unity(ADSort.IMAGE, m_ADIndex, "");
    }

    // This function is called when the object becomes enabled and active.
    void OnEnable()
    {
        // Unlike AWAKE, this fires again every time the object is re-enabled.
        if (m_type == LifeType.ONENABLE)
            SDKManager.Instance.AdShowRequest_Unity(ADSort.IMAGE, m_ADIndex, "");
    }
    // Start is called before the first frame update
    void Start()
    {
        if (m_type == LifeType.START)
            SDKManager.Instance.AdShowRequest_Unity(ADSort.IMAGE, m_ADIndex, "");
    }

    // Update is called once per frame
    void Update()
    {
        if (m_type != LifeType.UPDATE) return;

        CountTime -= Time.deltaTime;
        if (CountTime <= 0)
        {
            SDKManager.Instance.AdShowRequest_Unity(ADSort.IMAGE, m_ADIndex, "");
            // Reset, not carried over, so frame overshoot is dropped; zero or less requests every
            // frame.
            CountTime = m_ADTime;
        }
    }

    void OnDisable()
    {
        if (m_type == LifeType.ONDISABLE)
            SDKManager.Instance.AdShowRequest_Unity(ADSort.IMAGE, m_ADIndex, "");
    }


    void OnDestroy()
    {
        if (m_type == LifeType.ONDESTROY)
            SDKManager.Instance.AdShowRequest_Unity(ADSort.IMAGE, m_ADIndex, "");
    }

}

public enum LifeType { AWAKE, ONENABLE, START, UPDATE, ONDISABLE, ONDESTROY }

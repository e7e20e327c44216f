/*
 * Animates a mesh by cycling its material's main texture through the m_list frames on a repeating
 * timer.
 */
using UnityEngine;

public class BackGroundNpc : MonoBehaviour
{
    public Texture2D[] m_list;
    private MeshRenderer m_render;
    private Material m_Material;
    private int m_count;
    private int m_index;
    private float m_speed = 0.02f;

    // Use this for initialization
    private void Start()
    {
        m_render = gameObject.GetComponent<MeshRenderer>();
        m_Material = m_render.material;
        m_count = m_list.Length;
        //开启定时器, 调用ChangeTexture方法, 从0秒开始, 0.y秒调用一次.
        InvokeRepeating("ChangeTexture", 0, m_speed);
    }

    //切贴图
    public void ChangeTexture()
    {
        // Wraps to 0 after the last frame; with 3 frames the first call shows index 1, then 2, 0,
        // 1 and so on.
        if (m_index < m_count - 1)
        {
            m_index++;
        }
        else
        {
            m_index = 0;
        }
        m_Material.mainTexture = m_list[m_index];
    }
}

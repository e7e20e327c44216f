/*
 * Requests a URL made of the domain plus this device's unique identifier. It sends only while a
 * static flag is set and the network is reached over a local area network.
 */
using System.Collections;
using UnityEngine;

public class HttpManager : MonoBehaviour
{
    public string strDomain = @"http://192.168.1.107";
    private static HttpManager m_HttpManager;
    private static bool m_BeLogin = true;

    private string strSelf;

    // Use this for initialization
    private void Start()
    {
        // Start must run before SendInfo, or the URL lacks the identifier.
        strSelf = SystemInfo.deviceUniqueIdentifier;
    }

    public void SendInfo()
    {
        StartCoroutine(SendHttp());
    }

    private IEnumerator SendHttp()
    {
        var strURL = strDomain + "/" + strSelf;
        if (CheckNet())
        {
            var www = new WWW(strURL);
            yield return www;
            // The flag is static, so after this first reply every instance's CheckNet fails and
            // later sends do nothing.
            m_BeLogin = false;
            var strResponse = www.text;
        }
    }

    // 检查网络
    private bool CheckNet()
    {
        if (m_BeLogin && Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            return true;
        return false;
    }
}

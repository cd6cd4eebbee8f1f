// Stand-in for the share plug-in's ShareController: no share sheet here, it prints "Share".
using UnityEngine;

namespace SocialConnector
{
    public class ShareController : MonoBehaviour
    {
        public void OnClickShare()
        {
            Debug.Log("Share");
        }
    }
}

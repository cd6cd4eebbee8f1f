using UnityEngine;

public class EndAnimationController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Public. Playing "Owari" also stops any voice, because every SE does.
    /// </summary>
    public void SetSoundFinish()
    {
        Sound.PlaySE("Owari");
    }
}

/*
 * Plays one sound effect on loop through its own AudioSource and destroys its GameObject as soon
 * as that source stops. While the sound plays, each frame applies the SoundPlayer's global SE
 * volume multiplied by the per-call volume, along with the global mute flag.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class LoopSeHolder : MonoBehaviour
{
    private SoundPlayer        soundPlayer_;
    private AudioSource         audioSource_;

    private float               seVol = 1.0f;

    void Awake()
    {
        soundPlayer_        = ServiceLocator<SoundPlayer>.Instance;
        audioSource_        = gameObject.GetComponent<AudioSource>();
    }

    void Update()
    {
        if (audioSource_.isPlaying == false)
        {
            GameObject.Destroy(gameObject);
            return;
        }

        // アクティブのサウンドを常にチェックし
        // サウンドの大きさがかわったら対応する
        if (null != soundPlayer_)
        {
            // For example, an SE volume of 0.5 and a play volume of 0.8 give a source volume of
            // 0.4.
            audioSource_.volume     = soundPlayer_.SeVolume * seVol;
            audioSource_.mute       = !soundPlayer_.SeEnable;
        }
    }

    public AudioSource play(AudioClip clip, float volume)
    {
        seVol = volume;
        audioSource_.volume     = volume;
        audioSource_.mute       = !soundPlayer_.SeEnable;
        
        GetComponent<AudioSource>().loop = true;
        GetComponent<AudioSource>().clip = clip;
        
        GetComponent<AudioSource>().Play();
        return audioSource_;
    }
    
}

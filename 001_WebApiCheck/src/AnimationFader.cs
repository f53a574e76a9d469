/*
 * Shows a full-screen fade effect in front of a camera by instantiating one of two prefabs, one
 * for fading in and one for fading out, and playing its default clip. setup must run first: it
 * parents this object to the camera, stores both prefabs and creates an inactive fade-out
 * instance, and play does nothing until then. Each play destroys the current instance, builds a
 * fresh one from the chosen prefab, and relies on AnimationCallback to clear IsRunning and run the
 * caller's callback when the clip ends.
 */
using UnityEngine;

public class AnimationFader : MonoBehaviour
{
    public bool IsRunning { get; private set; }

    void OnDestroy()
    {
        if (currentModel_ != null)
        {
            Destroy(currentModel_);
            currentModel_ = null;
        }

        if (null != fadeInModel_)
        {
            fadeInModel_ = null;
        }

        if (null != fadeOutModel_)
        {
            fadeOutModel_ = null;
        }
    }

    public void setup(Camera attachCamera, GameObject fadein, GameObject fadeout)
    { 
        if (null == attachCamera || null == fadein || null == fadeout)
        {
            // Debug.Break pauses the editor so a missing argument is noticed; no field is set.
            Debug.Break();
            return;
        }

        transform.parent = attachCamera.transform;
        // The position is local to the camera, so the effect moves with it.
        transform.localPosition = Vector3.forward * cameraDistance_g;

        fadeInModel_ = fadein;
        fadeOutModel_ = fadeout;

        currentModel_ = createInstance(fadeOutModel_);

        Vector3 scale = Vector3.one;
        // The sizes come from Camera.main rather than attachCamera. For example, orthographicSize
        // 5 and aspect 16/9 give a height of 10 and a width of 17.78, so both scale values are
        // about 0.0139 (17.78/1280 and 10/720).
        float screenHeight = Camera.main.orthographicSize * 2.0f;
        {
            scale.x = screenHeight * Camera.main.aspect / baseScreenWidth_g;
            scale.y = screenHeight / baseScreenHeight_g;
        }
        transform.localScale = scale;
    }

    private GameObject createInstance(GameObject prefab)
    {
        var obj = MonoBehaviour.Instantiate(prefab) as GameObject;
        obj.transform.parent = transform;
        obj.transform.localPosition = Vector3.zero;
        obj.SetActive(false);

        // ClampForever makes the instance keep its final pose after the clip ends instead of
        // resetting.
        if (null != obj.GetComponent<Animation>().clip)
        {
            obj.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
        }

        return obj;
    }

    public void play(bool isFadein, System.Action callback)
    {
        // Without setup both prefabs are null, so play returns without running the callback.
        if (null == fadeInModel_ || null == fadeOutModel_) { return; }

        var particle = currentModel_.GetComponent<ParticleSystem>();
        if (null != particle)
        {
            particle.Stop();
            particle.Clear();
        }

        currentModel_.SetActive(false);
        Destroy(currentModel_);
        currentModel_ = null;

        currentModel_ = (!isFadein) ?
            createInstance(fadeOutModel_) :
            createInstance(fadeInModel_);

        currentModel_.SetActive(true);

        var anim = currentModel_.GetComponent<Animation>();
        // A prefab with no default clip has nothing to wait for, so the callback runs at once and
        // IsRunning is left as it was.
        if (null == anim.clip)
        {
            // error.
            if (null != callback)
            {
                callback();
            }
            return;
        }
        IsRunning = true;
        // Time -1 fires the callback at the end of the clip. The event goes on that clip's asset,
        // so each play adds another event to it; as a one-shot the callback still runs only once.
        AnimationCallback.addOneShot(currentModel_, anim.clip.name, -1, delegate()
        {
            IsRunning = false;
            if (null != callback)
            {
                callback();
            }
        });

        // Stopping first makes Play start the clip from its beginning.
        anim.Stop();
        anim.Play(anim.clip.name);

        // The particles on the fresh instance are cleared and restarted together with the
        // animation.
        particle = currentModel_.GetComponent<ParticleSystem>();
        if (null != particle)
        {
            particle.Stop();
            particle.Clear();
            particle.Play();
        }
    }

    // private.
    private const float threshold_g = 0.0001f;
    private const float cameraDistance_g = 10.5f;
    private const float baseScreenWidth_g = 1280f;
    private const float baseScreenHeight_g = 720f;

    private GameObject fadeInModel_ = null;
    private GameObject fadeOutModel_ = null;
    private GameObject currentModel_ = null;
}

using UnityEngine;

public class SoundManager : MonoSingleton<SoundManager>
{
    AudioSource fxSource;

    void Awake()
    {
        fxSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlayFx(Sound_Fx _type)
    {
        // Silent while the effect sound is switched off in the settings.
        if (MonoSingleton<LocalDataManager>.instance.Sound_Get(false) == false)
        {
            return;
        }
        fxSource.PlayOneShot(Resources.Load<AudioClip>(_type.ToString()));
    }
}

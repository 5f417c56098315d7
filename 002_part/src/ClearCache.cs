/*
 * Steps through stages, one check per frame: it waits until caching is usable, clears the cache,
 * waits again, then fades the label in and out before loading the Splash scene.
 */
using UnityEngine;

public class ClearCache : MonoBehaviour
{

    public UILabel m_Label;
    /// <summary>
    /// Stage 4 matches no case, so Update does nothing once loading starts.
    /// </summary>
    int m_CachingStage;


    void Update()
    {
        switch (m_CachingStage)
        {
            case 0:

              
                        if (Caching.enabled && Caching.ready)
                        {
                            m_CachingStage = 1;
                            // The stage advances first, so the clean runs only once.
                            Caching.CleanCache();
                        }
                
                    break;

                case 1:
             

                        if (Caching.enabled && Caching.ready)
                        {
                            m_CachingStage = 2;
                          
                        }

                
                    break;

                case 2:

              
                        // Unscaled time keeps the fade moving when timeScale is zero; fading in
                        // takes half a second and fading out takes one second.
                        m_Label.alpha = Mathf.Min(m_Label.alpha + Time.unscaledDeltaTime * 2f, 1f);

                        if (m_Label.alpha == 1f)
                        {
                            m_CachingStage = 3;
                        }

                 

                    break;

                case 3:

              
                        m_Label.alpha = Mathf.Max(0, m_Label.alpha - Time.unscaledDeltaTime);

                        if (m_Label.alpha == 0f)
                        {
                            m_CachingStage = 4;
                            Application.LoadLevel("Splash");
                        }

           
                    break;
        }
    }
}

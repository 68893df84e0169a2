/*
 * Sets the project's quality level to the index it is given.
 */
using UnityEngine;
public class QualityMenu : MonoBehaviour
{
    public void ChangeQuality(int qualityIndex)
    {
        QualitySettings.SetQualityLevel(qualityIndex);
    }
}

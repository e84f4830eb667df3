/*
 * After each frame's updates, converts cube render textures into one equirectangular render
 * texture. Stereo mode uses the two cubemaps as the left and right eyes; mono mode uses the first
 * alone.
 */
using UnityEngine;

public class CreateEquirect : MonoBehaviour
{

    public RenderTexture cubemap;
    public RenderTexture cubemap2;
    public RenderTexture equirect;
    public bool renderStereo = true;
    public float stereoSeparation = 0.064f;

    void LateUpdate()
    {
        if (equirect == null) return;

        // In stereo, both eyes are written into the same equirect target.
        if (renderStereo)
        { 
            cubemap.ConvertToEquirect(equirect, Camera.MonoOrStereoscopicEye.Left);
            cubemap2.ConvertToEquirect(equirect, Camera.MonoOrStereoscopicEye.Right);
        }
        else
        {
            cubemap.ConvertToEquirect(equirect, Camera.MonoOrStereoscopicEye.Mono);
        }
    }
}

/*
 * Plays MovieTexture videos in two forms: as a UI RawImage on a canvas drawn by the mini-plan
 * camera, or as a textured quad lit by its own directional light in the mini-plan or the main
 * scene. Each start call builds a pair of GameObjects, stores the pair in one shared dictionary
 * under a generated key, hands that key back through movie_pointer, and then starts the movie and
 * its audio. The stop, loop and light methods look the pair up by that key, so a start call must
 * come first. The dictionary is created lazily, and a counter cycles the main-scene layers. A flag
 * set by StartPlayFullSceneVideo changes how the next main-scene quad is scaled.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System;

public static class ManagerVideo
{
    /// <summary>
    /// Shared by the GUI and quad paths: key is movie name plus tick value; slot 0 holds the canvas
    /// or the quad, slot 1 holds the RawImage object or the light. It stays null until the first
    /// successful start, so a single stop or light call made before that fails on the null
    /// dictionary.
    /// </summary>
    private static Dictionary<string, GameObject[]> DictBufVideoObjs;
    /// <summary>
    /// Used when a start call passes light_intensity 0. Zero therefore means "default" at start,
    /// and only SetIntensityLight can actually set zero.
    /// </summary>
    private static float light_intensity_default = 2.06f;
    private static Color lightColor_default = Color.white;
    /// <summary>
    /// Picks video_ms1, video_ms2 or video_ms3 for the next main-scene quad and its light, then
    /// advances 0, 1, 2, 0.
    /// </summary>
    private static int layer_num = 0;
    /// <summary>
    /// Set by StartPlayFullSceneVideo, and read and cleared only in the main_scene branch of
    /// StartPlayVideo.
    /// </summary>
    private static bool b_OnFullSceneVideo = false;

    /// <summary>
    /// Chooses the branch in the start methods: mini_plan uses the "MiniPlan" layer and camera, and
    /// main_scene uses the rotating video_ms layers.
    /// </summary>
    public enum En_type_area_video
    {
        main_scene,
        mini_plan
    }

    /// <summary>
    /// Builds a canvas with a child RawImage showing the movie, positioned around pos_world_Video
    /// as seen by the mini-plan camera and shifted by pos_pix_correction. It returns false only
    /// when PMovieFile is null. The key written to movie_pointer must be passed to
    /// SetLoopingPlayGui or StopPlayVideoGui, because those methods read slot 1 as a RawImage.
    /// </summary>
    public static bool StartPlayVideoGui(MovieTexture PMovieFile, En_type_area_video enTypeArea, Vector3 pos_world_Video, Vector2 pos_pix_correction, bool delete_after_end, GameObject ObjForCallBack, bool loop, float duration_video, out string movie_pointer)
    {
        bool RetFunc = true;
        string agr_name = string.Empty;
        movie_pointer = string.Empty;
        if (PMovieFile != null)
        {
            // Casting the long tick count to uint in an unchecked context keeps its low 32 bits.
            // At 100 ns per tick, the value wraps about every 429 seconds.
            uint tic = (uint)DateTime.Now.Ticks;
            agr_name = PMovieFile.name + "_" + tic;
            // Both start methods share this lazy creation, so whichever of them runs first
            // allocates the dictionary.
            if (DictBufVideoObjs == null) DictBufVideoObjs = new Dictionary<string, GameObject[]>();
            GameObject[] ArrayObj_1 = new GameObject[2];
            if (enTypeArea == En_type_area_video.mini_plan)
            {
                // GameObject Canvas
                var ObjVideoCanvasPlane_mp = new GameObject();  
                ObjVideoCanvasPlane_mp.name = "Canvas_video_mp__" + agr_name;
                ObjVideoCanvasPlane_mp.layer = LayerMask.NameToLayer("MiniPlan");
                var CurRect_canv = ObjVideoCanvasPlane_mp.AddComponent<RectTransform>();
                var canvas = ObjVideoCanvasPlane_mp.AddComponent<Canvas>();
                canvas.renderMode = RenderMode.ScreenSpaceCamera;  
                var canvasScaler = ObjVideoCanvasPlane_mp.AddComponent<UnityEngine.UI.CanvasScaler>();
                // ScaleWithScreenSize with matchWidthOrHeight 1 scales the canvas by screen height
                // alone, against the reference resolution chosen just below.
                canvasScaler.uiScaleMode = UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize;
                canvasScaler.scaleFactor = 1f;
                canvasScaler.referencePixelsPerUnit = 100f;
                canvasScaler.matchWidthOrHeight = 1f;
                if (ManagerGlobaLFunc.WideScreenMode) canvasScaler.referenceResolution = new Vector2(UserDefinedClass.DEF_ResX_wide_shabl, UserDefinedClass.DEF_ResY);
                else canvasScaler.referenceResolution = new Vector2(UserDefinedClass.DEF_ResX, UserDefinedClass.DEF_ResY);
                var graphReicaster = ObjVideoCanvasPlane_mp.AddComponent<UnityEngine.UI.GraphicRaycaster>();
                graphReicaster.ignoreReversedGraphics = true;
                Vector3 pixScreen = ManagerMiniPlan.CamMiniPlan.transform.position;
                pixScreen.z = 0;
                // In ScreenSpaceCamera mode, the canvas is drawn by the mini-plan camera. Objects
                // on the "MiniPlan" layer therefore appear through that camera.
                canvas.worldCamera = ManagerMiniPlan.CamMiniPlan;
                ArrayObj_1[0] = ObjVideoCanvasPlane_mp;
                
                // GameObject Schow Grid
                var ObjMiniPlanPlane_mp = new GameObject();
                ObjMiniPlanPlane_mp.name = "Gui_RawImage_mp__" + agr_name;
                ObjMiniPlanPlane_mp.layer = LayerMask.NameToLayer("MiniPlan");
                var RectTr_Movie = ObjMiniPlanPlane_mp.AddComponent<RectTransform>();
                // Parenting to the canvas RectTransform makes the RawImage part of the canvas, so
                // destroying the canvas also removes it.
                RectTr_Movie.SetParent(CurRect_canv);
                var RawImageCompon = ObjMiniPlanPlane_mp.AddComponent<UnityEngine.UI.RawImage>();
                // WorldToScreenPoint gives pixels from the bottom-left corner. Subtracting half
                // the screen size turns that into offsets from the screen centre. These are
                // integer halves, so a 1921 px width subtracts 960.
                pixScreen = ManagerMiniPlan.CamMiniPlan.WorldToScreenPoint(pos_world_Video);
                pixScreen.x -= Screen.width / 2;
                pixScreen.y -= Screen.height / 2;
                
                Vector2 pl_max = new Vector2();
                // The rect spans the movie's pixel size centred on that point. For example, a
                // 640x480 movie whose point lands at the centre with no correction gets offsetMax
                // (320, 240) and offsetMin (-320, -240). Odd sizes lose a pixel to integer
                // division: width 641 gives ±320.
                pl_max.x = pixScreen.x + (PMovieFile.width / 2);
                pl_max.y = pixScreen.y + (PMovieFile.height / 2);
                pl_max.x += pos_pix_correction.x;
                pl_max.y += pos_pix_correction.y;
                RectTr_Movie.offsetMax = pl_max;
                
                Vector2 pl_min = new Vector2();
                pl_min.x = pixScreen.x - (PMovieFile.width / 2);
                pl_min.y = pixScreen.y - (PMovieFile.height / 2);
                pl_min.x += pos_pix_correction.x;
                pl_min.y += pos_pix_correction.y;
                RectTr_Movie.offsetMin = pl_min;
                
                RawImageCompon.texture = PMovieFile;
                var AudioSourceVPlane_mp = ObjMiniPlanPlane_mp.AddComponent<AudioSource>();
                AudioSourceVPlane_mp.clip = PMovieFile.audioClip;
                ArrayObj_1[1] = ObjMiniPlanPlane_mp;

                // Dictionary.Add throws if the key already exists, so a second start with the same
                // movie name and the same truncated tick value would fail here.
                DictBufVideoObjs.Add(agr_name, ArrayObj_1);
                movie_pointer = agr_name;

                // movie_ui_class is attached only when delete_after_end is set. The stop methods
                // look for it and halt its coroutines before destroying the objects.
                if (delete_after_end)
                {
                    movie_ui_class moviePlane_mp = ObjMiniPlanPlane_mp.AddComponent<movie_ui_class>();
                    moviePlane_mp.objCallBack = ObjForCallBack;
                    moviePlane_mp.durat_time = duration_video;
                    moviePlane_mp.b_use_gui_video = true;
                }
                PMovieFile.loop = loop;
                AudioSourceVPlane_mp.Play();
                PMovieFile.Play();
            }
        }
        else RetFunc = false;

        return RetFunc;
    }

    /// <summary>
    /// movie_pointer must be a key still in the dictionary, because the indexer throws for an
    /// unknown key. It must also come from StartPlayVideoGui, since slot 1 is read as a RawImage.
    /// An empty or null pointer does nothing.
    /// </summary>
    public static void SetLoopingPlayGui(string movie_pointer, bool loop)
    {
        if (!string.IsNullOrEmpty(movie_pointer))
        {
            GameObject[] ArrayObj_1 = DictBufVideoObjs[movie_pointer];
            if (ArrayObj_1 != null)
            {
                // The loop flag is set on the MovieTexture itself, which is the same object passed
                // to the start call.
                MovieTexture MovieRawImage_mp = (MovieTexture)ArrayObj_1[1].GetComponent<UnityEngine.UI.RawImage>().texture;
                MovieRawImage_mp.loop = loop;
            }
        }
    }

    /// <summary>
    /// Stops the movie, removes the key, halts any movie_ui_class coroutines, then destroys both
    /// objects. The same preconditions on movie_pointer apply as in SetLoopingPlayGui.
    /// </summary>
    public static void StopPlayVideoGui(string movie_pointer)
    {
        if (!string.IsNullOrEmpty(movie_pointer))
        {
            GameObject[] ArrayObj_1 = DictBufVideoObjs[movie_pointer];
            if (ArrayObj_1 != null)
            {
                MovieTexture MovieRawImage_mp = (MovieTexture)ArrayObj_1[1].GetComponent<UnityEngine.UI.RawImage>().texture;
                MovieRawImage_mp.Stop();
                // Removing the key here means a second stop with the same pointer throws at the
                // indexer instead of touching destroyed objects.
                DictBufVideoObjs.Remove(movie_pointer);
                movie_ui_class func_obj = ArrayObj_1[1].GetComponent<movie_ui_class>();
                if (func_obj != null) func_obj.StopAllCoroutines();
                UnityEngine.Object.Destroy(ArrayObj_1[1]);
                UnityEngine.Object.Destroy(ArrayObj_1[0]);
            }
        }
    }

    /// <summary>
    /// Walks every entry, including quad entries made by StartPlayVideo, so this call also destroys
    /// 3D videos and their lights.
    /// </summary>
    public static void StopAllVideoGui()
    {
        if (DictBufVideoObjs == null) return;
        foreach (KeyValuePair<string, GameObject[]> de in DictBufVideoObjs)
        {
            GameObject[] ArrayObj_1 = de.Value;
            if (ArrayObj_1 != null)
            {
                var RawImage_mp = ArrayObj_1[1].GetComponent<UnityEngine.UI.RawImage>();
                // For quad entries, slot 1 is a light with no RawImage. The movie is then not
                // stopped, but both objects are still destroyed.
                if (RawImage_mp != null) ((MovieTexture)RawImage_mp.texture).Stop();
                UnityEngine.Object.Destroy(ArrayObj_1[1]);
                UnityEngine.Object.Destroy(ArrayObj_1[0]);
            }
        }
        // Clearing after the loop, not removing inside it, keeps the foreach enumerator valid.
        DictBufVideoObjs.Clear();
    }

    /// <summary>
    /// Sets the full-screen flag, then delegates to the main_scene branch at the world origin. The
    /// quad is then sized from the reference resolution instead of the movie's pixel size.
    /// </summary>
    public static bool StartPlayFullSceneVideo(MovieTexture PMovieFile, bool delete_after_end, GameObject ObjForCallBack, bool loop, float duration_video, float light_intensity, Color light_Color, out string movie_pointer)
    {
        b_OnFullSceneVideo = true;
        return StartPlayVideo(PMovieFile, En_type_area_video.main_scene, new Vector3(0, 0, 0), delete_after_end, ObjForCallBack, loop, duration_video, light_intensity, light_Color, out movie_pointer);

    }
    /// <summary>
    /// Creates a textured quad plus a directional light whose culling mask limits it to the quad's
    /// layer, registers the pair, and starts the movie and audio. It returns false only when
    /// PMovieFile is null, and then movie_pointer stays empty.
    /// </summary>
    public static bool StartPlayVideo(MovieTexture PMovieFile, En_type_area_video enTypeArea, Vector3 pos_world_Video, bool delete_after_end, GameObject ObjForCallBack, bool loop, float duration_video, float light_intensity, Color light_Color, out string movie_pointer)
    {
        bool RetFunc = true;
        string agr_name = string.Empty;
        movie_pointer = string.Empty;
        if (PMovieFile != null)
        {
            uint tic = (uint)DateTime.Now.Ticks;
            agr_name = PMovieFile.name + "_" + tic;
            if (DictBufVideoObjs == null) DictBufVideoObjs = new Dictionary<string, GameObject[]>();
            GameObject[] ArrayObj_1 = new GameObject[2];
            if (enTypeArea == En_type_area_video.mini_plan)
            {
                var ObjVideoPlane_mp = GameObject.CreatePrimitive(PrimitiveType.Quad);
                ObjVideoPlane_mp.name = "VideoPlane_mp__" + agr_name;
                ObjVideoPlane_mp.layer = LayerMask.NameToLayer("MiniPlan");
                // The tag and the list registration below both use
                // ManagerMiniPlan.GetOpenedMiniplanNumber(), the tag adding one to it.
                ObjVideoPlane_mp.tag = "Tag_mp" + (ManagerMiniPlan.GetOpenedMiniplanNumber() + 1).ToString();
                var TrControl = ObjVideoPlane_mp.GetComponent<Transform>();
                TrControl.position = pos_world_Video;
                TrControl.rotation = Quaternion.Euler(90, 270, 90);
                var MeshCollider_mp = ObjVideoPlane_mp.GetComponent<MeshCollider>();
                // Bounds are read after rotation but before any scaling, so they give the quad's
                // base world size that the scale is computed against.
                Vector3 PlaneSize = MeshCollider_mp.bounds.size;
                Vector3 ScaleVPl = Vector3.one;
                // The quad gets 100 pixels per world unit. For example, a 640x480 movie on bounds
                // of 1 x 1 gives scale (6.4, 4.8, 4.8), with z copied from y.
                ScaleVPl.x = PMovieFile.width / (100 * PlaneSize.x);
                ScaleVPl.y = PMovieFile.height / (100 * PlaneSize.y);
                ScaleVPl.z = ScaleVPl.y;
                TrControl.localScale = ScaleVPl;
                ObjVideoPlane_mp.GetComponent<Renderer>().material.mainTexture = PMovieFile;
                ArrayObj_1[0] = ObjVideoPlane_mp;
                var ObjMiniPlanPlaneLight_mp = new GameObject();
                ObjMiniPlanPlaneLight_mp.name = "VideoLight_mp__" + agr_name;
                ObjMiniPlanPlaneLight_mp.layer = LayerMask.NameToLayer("MiniPlan");
                ObjMiniPlanPlaneLight_mp.tag = "Tag_mp" + (ManagerMiniPlan.GetOpenedMiniplanNumber() + 1).ToString();
                ObjMiniPlanPlaneLight_mp.GetComponent<Transform>().position = pos_world_Video;
                ObjMiniPlanPlaneLight_mp.GetComponent<Transform>().rotation = Quaternion.Euler(40, 303, 0);
                var MeshLight_mp = ObjMiniPlanPlaneLight_mp.AddComponent<Light>();
                MeshLight_mp.type = LightType.Directional;
                MeshLight_mp.color = Color.white;
                // Intensity 0 and Color.black act as "use the default" markers, so those exact
                // values cannot be requested at start.
                if (light_intensity == 0) MeshLight_mp.intensity = light_intensity_default;
                else MeshLight_mp.intensity = light_intensity;
                if (light_Color == Color.black) MeshLight_mp.color = lightColor_default;
                else MeshLight_mp.color = light_Color;
                // The culling mask keeps this light from lighting anything outside the "MiniPlan"
                // layer.
                MeshLight_mp.cullingMask = 1 << LayerMask.NameToLayer("MiniPlan");
                ArrayObj_1[1] = ObjMiniPlanPlaneLight_mp;

                DictBufVideoObjs.Add(agr_name, ArrayObj_1);
                movie_pointer = agr_name;

                var AudioSourceVPlane_mp = ObjVideoPlane_mp.AddComponent<AudioSource>(); 
                AudioSourceVPlane_mp.clip = PMovieFile.audioClip;
                // Video audio follows the stored music settings: musicVolume while unmuted, and 0
                // when musicMuting is set.
                if (!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting) AudioSourceVPlane_mp.volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
                else AudioSourceVPlane_mp.volume = 0;

                // Quads registered here are removed again by StopPlayVideo when it sees an opened
                // mini-plan number other than -1. StopAllVideo does not remove them.
                ManagerMiniPlan.AddObjToListBufMpObjs(ManagerMiniPlan.GetOpenedMiniplanNumber(), ObjVideoPlane_mp);

                if (delete_after_end)
                {
                    movie_ui_class moviePlane_mp = ObjVideoPlane_mp.AddComponent<movie_ui_class>();
                    moviePlane_mp.objCallBack = ObjForCallBack;
                    moviePlane_mp.durat_time = duration_video;
                    moviePlane_mp.b_use_gui_video = false;
                }
                PMovieFile.loop = loop;
                // Audio starts only when the movie has an audio clip. The movie itself plays
                // either way.
                if (AudioSourceVPlane_mp.clip != null) AudioSourceVPlane_mp.Play();
                PMovieFile.Play();
            }
            else if (enTypeArea == En_type_area_video.main_scene)
            {
                var ObjVideoPlane_ms = GameObject.CreatePrimitive(PrimitiveType.Quad);
                ObjVideoPlane_ms.name = "VideoPlane_ms__" + agr_name;
                // Each main-scene video gets the layer picked by layer_num, and its light below is
                // masked to that layer. Up to three concurrent main-scene videos can each have
                // their own light; a fourth shares video_ms1 with the first.
                if (layer_num == 0) ObjVideoPlane_ms.layer = LayerMask.NameToLayer("video_ms1");
                else if (layer_num == 1) ObjVideoPlane_ms.layer = LayerMask.NameToLayer("video_ms2");
                else if (layer_num == 2) ObjVideoPlane_ms.layer = LayerMask.NameToLayer("video_ms3");
                ObjVideoPlane_ms.tag = "Untagged";
                var TrControl = ObjVideoPlane_ms.GetComponent<Transform>();
                TrControl.position = pos_world_Video;
                TrControl.rotation = Quaternion.Euler(90, 270, 90);
                var MeshCollider_mp = ObjVideoPlane_ms.GetComponent<MeshCollider>();
                Vector3 PlaneSize = MeshCollider_mp.bounds.size;
                Vector3 ScaleVPl = Vector3.one;
                // The full-screen flag is consumed here, so it affects only this one call.
                if (b_OnFullSceneVideo)
                {
                    b_OnFullSceneVideo = false;
                    ScaleVPl.x = UserDefinedClass.DEF_ResX_wide_shabl / (100 * PlaneSize.x);
                    ScaleVPl.y = UserDefinedClass.DEF_ResY / (100 * PlaneSize.y);
                    ScaleVPl.z = ScaleVPl.y;
                }
                else
                {
                    ScaleVPl.x = PMovieFile.width / (100 * PlaneSize.x);
                    ScaleVPl.y = PMovieFile.height / (100 * PlaneSize.y);
                    ScaleVPl.z = ScaleVPl.y;
                }
                TrControl.localScale = ScaleVPl;
                ObjVideoPlane_ms.GetComponent<Renderer>().material.mainTexture = PMovieFile;
                ArrayObj_1[0] = ObjVideoPlane_ms;
                var ObjVidLight_ms = new GameObject();
                ObjVidLight_ms.name = "VideoLight_ms__" + agr_name;
                ObjVidLight_ms.layer = LayerMask.NameToLayer("Default");
                ObjVidLight_ms.tag = "Untagged";
                ObjVidLight_ms.GetComponent<Transform>().position = pos_world_Video;
                ObjVidLight_ms.GetComponent<Transform>().rotation = Quaternion.Euler(40, 303, 0);
                var Light_ms = ObjVidLight_ms.AddComponent<Light>();
                Light_ms.type = LightType.Directional;
                Light_ms.color = Color.white;
                if (light_intensity == 0) Light_ms.intensity = light_intensity_default;
                else Light_ms.intensity = light_intensity;
                if (light_Color == Color.black) Light_ms.color = lightColor_default;
                else Light_ms.color = light_Color;
                if (layer_num == 0) Light_ms.cullingMask = 1 << LayerMask.NameToLayer("video_ms1");
                else if (layer_num == 1) Light_ms.cullingMask = 1 << LayerMask.NameToLayer("video_ms2");
                else if (layer_num == 2) Light_ms.cullingMask = 1 << LayerMask.NameToLayer("video_ms3");
                ArrayObj_1[1] = ObjVidLight_ms;

                DictBufVideoObjs.Add(agr_name, ArrayObj_1);
                movie_pointer = agr_name;

                var AudioSourceVPlane_ms = ObjVideoPlane_ms.AddComponent<AudioSource>(); 
                AudioSourceVPlane_ms.clip = PMovieFile.audioClip;
                if (!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting) AudioSourceVPlane_ms.volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
                else AudioSourceVPlane_ms.volume = 0;

                if (delete_after_end)
                {
                    movie_ui_class moviePlane_mp = ObjVideoPlane_ms.AddComponent<movie_ui_class>();
                    moviePlane_mp.objCallBack = ObjForCallBack;
                    moviePlane_mp.durat_time = duration_video;
                    moviePlane_mp.b_use_gui_video = false;
                }
                PMovieFile.loop = loop;
                if (AudioSourceVPlane_ms.clip != null) AudioSourceVPlane_ms.Play();
                PMovieFile.Play();

                // Advancing after the build means the next main-scene video uses the following
                // layer. For example, 2 becomes 3, then wraps to 0.
                layer_num++;
                layer_num %= 3;
            }
        }
        else RetFunc = false;

        return RetFunc;

    }

    /// <summary>
    /// Reads slot 0 as a renderer whose main texture is the MovieTexture, so the pointer must come
    /// from StartPlayVideo. It must also still be a key in the dictionary, because the indexer
    /// throws otherwise.
    /// </summary>
    public static void StopPlayVideo(string movie_pointer)
    {
        if (!string.IsNullOrEmpty(movie_pointer))
        {
            GameObject[] ArrayObj_1 = DictBufVideoObjs[movie_pointer];
            if (ArrayObj_1 != null)
            {
                var ObjVideoPlane = ArrayObj_1[0];
                MovieTexture MovieText = (MovieTexture)ObjVideoPlane.GetComponent<Renderer>().material.mainTexture;
                MovieText.Stop();
                Shader shade = ObjVideoPlane.GetComponent<Renderer>().material.shader; 
                DictBufVideoObjs.Remove(movie_pointer);
                movie_ui_class mov_ui_class = ObjVideoPlane.GetComponent<movie_ui_class>();
                if (mov_ui_class != null)
                {
                    mov_ui_class.StopAllCoroutines();
                }
                // Removal uses the mini-plan number that is open now, which is the same list only
                // if that number has not changed since the start call.
                if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                {
                    ManagerMiniPlan.RemoveObjFromListBufMpObjs(ManagerMiniPlan.GetOpenedMiniplanNumber(), ObjVideoPlane);
                }
                UnityEngine.Object.Destroy(ObjVideoPlane);
                var ObjLightVPlane = ArrayObj_1[1];
                UnityEngine.Object.Destroy(ObjLightVPlane);
            }
        }
    }

    /// <summary>
    /// Covers every entry, including GUI ones. A canvas has no Renderer, so GUI movies are not
    /// stopped here, but their objects are still destroyed. The dictionary is cleared afterwards.
    /// </summary>
    public static void StopAllVideo()
    {
        if (DictBufVideoObjs != null)
        {
            foreach (KeyValuePair<string, GameObject[]> de in DictBufVideoObjs)
            {
                GameObject[] ArrayObj_1 = de.Value;
                if (ArrayObj_1 != null)
                {
                    var ObjVideoPlane = ArrayObj_1[0];
                    var ObjLightVPlane = ArrayObj_1[1];
                    var RendVideoPlane = ObjVideoPlane.GetComponent<Renderer>();
                    if (RendVideoPlane != null) ((MovieTexture)RendVideoPlane.material.mainTexture).Stop();
                    UnityEngine.Object.Destroy(ObjVideoPlane);
                    UnityEngine.Object.Destroy(ObjLightVPlane);
                }
            }
            DictBufVideoObjs.Clear();
        }
    }

    /// <summary>
    /// Unlike the start methods, this sets the value as given, including 0. It requires a created
    /// dictionary, a registered key, and a slot 1 holding a Light, so GUI pointers do not work
    /// here.
    /// </summary>
    public static void SetIntensityLight(string movie_pointer, float light_intensity)
    {
        GameObject[] ArrayObj_1 = DictBufVideoObjs[movie_pointer];
        if (ArrayObj_1 != null)
        {
            var ObjLightVPlane = ArrayObj_1[1];
            Light MeshLight = ObjLightVPlane.GetComponent<Light>();
            MeshLight.intensity = light_intensity;
        }
    }

}

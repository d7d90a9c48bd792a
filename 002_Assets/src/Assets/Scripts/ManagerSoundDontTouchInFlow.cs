/*
 * Plays and stops game audio over a bank of AudioSource components taken from one GameObject,
 * split into fixed channels: 0 for background music, 1 for dialogue, 2–5 for loops and 6–10 for
 * effects. InitSettingAudioSystem must run before any other method, since every other method
 * indexes BufAudioSources or calls PscriptSoundCtrl. PlaySound picks a channel by category, takes
 * its volume from the scene settings in ManagerGlobaLFunc, and returns the channel index or 255.
 * Background tracks are handed to the controller with a play duration. CallBackEndPlayingBgAudio
 * picks the next track from stop_bg_reason, which the stop and soft-stop methods keep up to date.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class ManagerSound{

    static GameObject ObjAudioSystem;

    /// <summary>
    /// Companion controller on the same GameObject; it receives play durations, stop requests and
    /// soft-stop requests per channel.
    /// </summary>
    public static sound_play_ctrl PscriptSoundCtrl;
    /// <summary>
    /// Indexed by channel number, so the component order on the audio object defines the channel
    /// layout; with the constants below at least 11 sources are needed.
    /// </summary>
    static AudioSource[] BufAudioSources;
    /// <summary>
    /// Name of the current background track, such as "bg07"; when bCrossLocationBg is false,
    /// CallBackEndPlayingBgAudio parses the digits after its first two characters.
    /// </summary>
    static string CurBgName;

    /******** own constants *****************/

    public readonly static byte DEF_Posit_Bg_Channel = 0;
    public readonly static byte DEF_Posit_Dlg_Channel = 1;

    public readonly static byte DEF_Posit_Loop_Channel = 2; //now only [2..5]-вторая и следующие - с плавным выключением
    public readonly static byte DEF_Posit_EffSnd_Channel = 6;
    public readonly static int DEF_Count_LoopSound_Channels = 4;
    public readonly static int DEF_Count_EffectSound_Channels = 5;
    public readonly static int DEF_Max_Count_Sound_Channels = 11;

    public static bool bCrossLocationBg = true; //if false plaid in vanta;

    /************** sound init *****************/

    public static void InitSettingAudioSystem(GameObject ObjAudioSyst)
    {
        // GetComponents returns every AudioSource in component order, which is what maps index 0
        // to music, 1 to dialogue and so on.
        ObjAudioSystem =  ObjAudioSyst;
        PscriptSoundCtrl = ObjAudioSystem.GetComponent<sound_play_ctrl>();
        BufAudioSources = ObjAudioSystem.GetComponents<AudioSource>();
        CurBgName = "main_menu";
    }


    /********* simple play-stop  functions *******/

    public static byte PlaySound(string NameSound, byte type) //type - 0 - bgm, 1 - loop, 2 - effect, 3 - dlg,
    {
        AudioClip LoadedClip;
        string NameFile;

        // Each branch returns the channel it used, or 255 when no clip could be loaded or no
        // channel was free.
        if(type == 0) //bgm
        {
            // Strips "bg" to get the track number for the length lookup, e.g. "bg07" becomes "07"
            // and parses to 7; the name must reduce to a number from 0 to 255 or byte.Parse
            // throws.
            string trnamesound = NameSound.Replace("bg", string.Empty);

            if (BufAudioSources[DEF_Posit_Bg_Channel].isPlaying) BufAudioSources[DEF_Posit_Bg_Channel].Stop();

            NameFile = "Sound/bg/"+NameSound;
            LoadedClip = Resources.Load(NameFile, typeof(AudioClip)) as AudioClip;

            if(LoadedClip != null)
            {
                CurBgName = NameSound;
                BufAudioSources[DEF_Posit_Bg_Channel].clip = LoadedClip;
                BufAudioSources[DEF_Posit_Bg_Channel].Play();

                // The duration given to the controller is the track length plus 2.2 seconds in the
                // main menu and plus 20 seconds elsewhere.
                if(SceneManager.GetActiveScene().name == "main_menu")
                    PscriptSoundCtrl.StartPlaying(DEF_Posit_Bg_Channel, UserDefinedClass.GetBgMusicLength(byte.Parse(trnamesound)) + 2.2f);
                else
                    PscriptSoundCtrl.StartPlaying(DEF_Posit_Bg_Channel, UserDefinedClass.GetBgMusicLength(byte.Parse(trnamesound)) + 20f);

                // The very first music start uses the stored start-up volume once and sets the
                // flag; later starts use the scene settings, or 0.15 when none exist yet.
                if(!ManagerGlobaLFunc.b_musicVolume_atstart)
                {
                    ManagerGlobaLFunc.b_musicVolume_atstart = true;
                    BufAudioSources[DEF_Posit_Bg_Channel].volume = ManagerGlobaLFunc.musicVolume_atStart;
                }
                else
                {
                    if(ManagerGlobaLFunc.PStrCurThrowScenes != null)
                    {
                        if(ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting == false)
                            BufAudioSources[DEF_Posit_Bg_Channel].volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
                        else
                            BufAudioSources[DEF_Posit_Bg_Channel].volume = 0.0f;
                    }
                    else BufAudioSources[DEF_Posit_Bg_Channel].volume = 0.15f;

                    // Marks the track as running normally, so a later stop can be told apart from
                    // a natural end.
                    stop_bg_reason = En_type_ending_bg.end;
                }
                
                return DEF_Posit_Bg_Channel; //ok
            }

            return 255; //fail;
        }
        else if(type == 1) // loops
        {
            // Takes the first loop channel (2..5) that is not playing; if its clip fails to load
            // it returns 255 at once rather than trying the next channel.
            for(int i = 0; i < DEF_Count_LoopSound_Channels; i++)
            {
                if(!BufAudioSources[DEF_Posit_Loop_Channel + i].isPlaying)
                {
                    NameFile = "Sound/loop/"+NameSound;
                    LoadedClip = Resources.Load(NameFile, typeof(AudioClip)) as AudioClip;

                    if(LoadedClip != null)
                    {
                        BufAudioSources[DEF_Posit_Loop_Channel + i].clip = LoadedClip;
                        // Loop channels are set to loop here and get no duration from the
                        // controller, so they play until stopped.
                        BufAudioSources[DEF_Posit_Loop_Channel + i].loop = true;
                        BufAudioSources[DEF_Posit_Loop_Channel + i].Play();

                        if(ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting == false)
                            BufAudioSources[DEF_Posit_Loop_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume;
                        else
                            BufAudioSources[DEF_Posit_Loop_Channel + i].volume = 0.0f;

                        return (byte)(DEF_Posit_Loop_Channel + i);// ok
                    }
                    else
                    {
                        return 255;//fail
                    }
                }
            }

            return 255;// fail
        }
        else if(type == 2) // effect sounds
        {
            // Starts at i = 1, so this search only uses channels 7..10 and never picks channel 6.
            for(int i = 1; i  < DEF_Count_EffectSound_Channels; i++) // channel with num = 6 - to level up!!
            {
                if(!BufAudioSources[DEF_Posit_EffSnd_Channel + i].isPlaying)
                {
                    NameFile = "Sound/effects/" + NameSound;
                    LoadedClip = Resources.Load(NameFile, typeof(AudioClip)) as AudioClip;

                    if(LoadedClip != null)
                    {
                        BufAudioSources[DEF_Posit_EffSnd_Channel + i].clip = LoadedClip;
                        BufAudioSources[DEF_Posit_EffSnd_Channel + i].Play();
                        // The controller is given the clip length plus 0.1 seconds for this
                        // channel.
                        PscriptSoundCtrl.StartPlaying((byte)(DEF_Posit_EffSnd_Channel + i), LoadedClip.length + 0.1f);

                        if(ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting == false)
                            BufAudioSources[DEF_Posit_EffSnd_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume;
                        else
                            BufAudioSources[DEF_Posit_EffSnd_Channel + i].volume = 0.0f;

                        return (byte)(DEF_Posit_EffSnd_Channel + i); //ok
                    }
                    else
                    {
                        return 255;//fail
                    }
                }
            }

            return 255; //fail
        }
        else if(type == 3) // dlg voices 
        {
            NameFile = UserDefinedClass.CurLanguage + "/Voices/Dialogs/" + NameSound;
            LoadedClip = Resources.Load(NameFile, typeof(AudioClip)) as AudioClip;

            if(LoadedClip != null)
            {
                // The private overload with false stops the previous voice line without running
                // the end-of-playback handling before the new one starts.
                StopSound(1, false);//останавливаем diologue voice - без колбека!!!

                BufAudioSources[DEF_Posit_Dlg_Channel].clip = LoadedClip;					
                BufAudioSources[DEF_Posit_Dlg_Channel].Play();
                PscriptSoundCtrl.StartPlaying(DEF_Posit_Dlg_Channel, LoadedClip.length + 0.1f);           		

                // Dialogue uses the effect volume raised by 0.2, e.g. 0.5 becomes 0.7.
                if(ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting == false)
                    BufAudioSources[DEF_Posit_Dlg_Channel].volume = ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume + 0.2f;
                else
                    BufAudioSources[DEF_Posit_Dlg_Channel].volume = 0.0f;

                return DEF_Posit_Dlg_Channel; //ok
            }

            return 255; //fail
        }

        return 255; //fail
    }

    public static void StopAllEff_Ambient_Bg_Sound()
    {
        // Pending soft stops are cancelled first so that none of them keeps acting on channels
        // after the hard stops below.
        PscriptSoundCtrl.StopAllSoftStopping(); //отменяем плавное выключение, иначе они пойдут....

        // Covers every channel from 0 to 10, dialogue included, all without callbacks.
        for(byte i = 0; i < DEF_Max_Count_Sound_Channels; i++)
            StopSound(i, false); // без колбека!!! - иначе надо еще проверку в колбэки
    }

    /// <summary>
    /// Stops one channel; only channels 0 and 1 are also reported to the controller, while loop and
    /// effect channels are just stopped.
    /// </summary>
    static void StopSound(byte chNum, bool b_enable_callback) //будем использовать обработку колбэков - pscript to SoundManager - только для внутр. целей (типа EndPlayingBgAudio)
    {
        if(chNum >= DEF_Max_Count_Sound_Channels) return;

        if(BufAudioSources[chNum].isPlaying)
            BufAudioSources[chNum].Stop();

        if(chNum == 0)//bgm
        {
            // Turns a normal "end" into "stop" so the next-track logic knows the music was cut
            // off; a pending soft_stop is left as it is.
            if(stop_bg_reason == En_type_ending_bg.end)
            stop_bg_reason = En_type_ending_bg.stop;

            PscriptSoundCtrl.StopPlaying(chNum, b_enable_callback);
        }
        else if(chNum == 1)// dealogue - не надо - обнуляется при старте
        {
            PscriptSoundCtrl.StopPlaying(chNum, b_enable_callback);
        }
    }

    public static void StopSound(byte chNum) //public метод - см. предыдущий....
    {
        // After a soft fade of the music, the stop must skip the callback, otherwise the
        // next-track handling would start a new track on top of the fading one.
        if(chNum == 0 && stop_bg_reason == En_type_ending_bg.soft_stop)
        {
            //значит только что остановили с плавным выключением - продолжить обработку колбэка - но ее надо
            // ВЫПОЛНИТЬ - иначе будет двойное воспроизведение - с плавным выключением и с нового трека!!!
             StopSound(chNum, false);
        }
        else StopSound(chNum, true); // = с обработкой колбэка
    }

    /************** SOUND UPDATE *********************/
    public static void SoftStopSound(byte num_ch)
    {
        // Only channels 1 to 4 are accepted; any other number is ignored.
        if(num_ch < 1 || num_ch > 4) return;

        if(BufAudioSources[num_ch].isPlaying)
        {
            PscriptSoundCtrl.StartSoftStoppingLoopSound(num_ch);
        }
    }

    public static void SoftStopBgMusic()//chNum always.  == DEF_Posit_Bg_Channel
    {
        // The reason is set even when nothing is playing, so the next stop or callback still sees
        // soft_stop.
        stop_bg_reason = En_type_ending_bg.soft_stop;

        if(BufAudioSources[DEF_Posit_Bg_Channel].isPlaying)
        {
            PscriptSoundCtrl.StartSoftStoppingBgMusic();
        }
    }

    /// <summary>
    /// Scales music, loop and effect channels by kdecrease (e.g. volume 0.6 with 0.5 gives 0.3) or
    /// restores the base volumes when bmute is false; channel 1 and categories the user has muted
    /// are left unchanged.
    /// </summary>
    public static void MuteBgAndAllSoundsExceptDlg(bool bmute, float kdecrease)
    {
        if(bmute == true)
        {
            if(!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting) {BufAudioSources[DEF_Posit_Bg_Channel].volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume * kdecrease;}
            if(!ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting) {for(int i = 0; i < DEF_Count_LoopSound_Channels; i++){ BufAudioSources[DEF_Posit_Loop_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume * kdecrease;}}
            if(!ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting) {for(int i = 0; i < DEF_Count_EffectSound_Channels; i++){ BufAudioSources[DEF_Posit_EffSnd_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume * kdecrease;}}
        }
        else
        {
            if(!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting) {BufAudioSources[DEF_Posit_Bg_Channel].volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;}
            if(!ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting) {for(int i = 0; i < DEF_Count_LoopSound_Channels; i++){ BufAudioSources[DEF_Posit_Loop_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume;}}
            if(!ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting) {for(int i = 0; i < DEF_Count_EffectSound_Channels; i++){ BufAudioSources[DEF_Posit_EffSnd_Channel + i].volume = ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume;}}
        }
    }

    /// <summary>
    /// Shared between the stop methods, PlaySound and CallBackEndPlayingBgAudio: end while a track
    /// runs normally, stop after a hard stop, soft_stop after a fade request.
    /// </summary>
    public static En_type_ending_bg stop_bg_reason;// = En_type_ending_bg.end.

    /// <summary>
    /// Chooses and starts the next background track: ManagerGlobaLFunc decides from stop_bg_reason
    /// whether to use the scene's range (-1), play nothing (-2) or play a given track number.
    /// </summary>
    public static void CallBackEndPlayingBgAudio() //from special bg music
    {
        AudioClip LoadedClip;
        string NameFile, CurDiapazon_BgClip;

        //диапазон музыки для данного локейшей
        //возвращать должен имя файла фоновой музыки:
        int ClipNum = 0;
        int i = 0;

        int new_soundbg_num = ManagerGlobaLFunc.GetNextSpecialBgMusicHandler(stop_bg_reason);

        if(new_soundbg_num == -1)//значит из else оператора обработчика спец музыки - отработал фоновый
        {
            //делать следующий по диапазону
            bool is_magazin;
            // In this branch the scene's range string must parse as one integer, which becomes the
            // track; numbers below 10 get a leading zero, e.g. 7 gives "Sound/bg/bg07".
            if(bCrossLocationBg)
            {
                CurDiapazon_BgClip = UserDefinedClass.CGetMusicBgDiapazon(SceneManager.GetActiveScene().name, out is_magazin);
                ClipNum = int.Parse(CurDiapazon_BgClip);

                if(ClipNum > 9) NameFile = "Sound/bg/bg"+ ClipNum.ToString();
                else NameFile = "Sound/bg/bg0"+ ClipNum.ToString();

                LoadedClip = Resources.Load(NameFile, typeof(AudioClip)) as AudioClip;
            }
            else
            {
                // Expects CurBgName in the form "bgNN", e.g. "bg05" gives 5.
                CurDiapazon_BgClip = CurBgName.Substring(2);
                ClipNum = int.Parse(CurDiapazon_BgClip);

                string RangeSceneMusicBg;

                RangeSceneMusicBg = UserDefinedClass.CGetMusicBgDiapazon(SceneManager.GetActiveScene().name, out is_magazin);
                // The range is a space-separated list of track numbers; the current track is
                // searched in it.
                string[] MusicListLocationCurrent = RangeSceneMusicBg.Split(' ');

                for(i = 0; i < MusicListLocationCurrent.Length; i++)
                {
                    if(int.Parse(MusicListLocationCurrent[i]) == ClipNum)
                        break;
                }

                if(i != MusicListLocationCurrent.Length) // найдена
                {
                    // Moves to the next entry with wrap-around, e.g. list "3 5 8" with current 8
                    // is found at index 2, which becomes 0, so 3 plays next.
                    i++;
                    i %= MusicListLocationCurrent.Length;// если последняя то станет первой

                    ClipNum = int.Parse(MusicListLocationCurrent[i]);
                }
                else // если вдруг не была ни одна текущая забытые?? из какойнить пачки, то играем индекс 0
                    ClipNum = int.Parse(MusicListLocationCurrent[0]);

                if(ClipNum > 9) NameFile = "Sound/bg/bg"+ ClipNum.ToString();
                else NameFile = "Sound/bg/bg0"+ ClipNum.ToString();

                LoadedClip = Resources.Load(NameFile, typeof(AudioClip)) as AudioClip;
            }
        }
        else if(new_soundbg_num == -2) // do not play music!
        {
            // With no clip nothing is started below, so stop_bg_reason and the controller's timing
            // are left as they were.
            LoadedClip = null;
        }
        else//не -1 и не -2 значит конкретный обработчик спец. музыки возвратил на воспроизведение номер музыки данного обработчика
        {
            //просто берем и воспроизводим этот номер!

            if(new_soundbg_num > 9) NameFile = "Sound/bg/bg"+ new_soundbg_num.ToString();
            else NameFile = "Sound/bg/bg0"+ new_soundbg_num.ToString();

            LoadedClip = Resources.Load(NameFile, typeof(AudioClip)) as AudioClip;
            ClipNum = new_soundbg_num;
        }
        if(LoadedClip != null)
        {
            // Keeps CurBgName in the same zero-padded form so the next call can parse it again.
            if(ClipNum > 9) CurBgName = "bg" + ClipNum.ToString();
            else CurBgName = "bg0" + ClipNum.ToString();

            BufAudioSources[0].clip = LoadedClip;
            BufAudioSources[0].Play();

            if(ManagerGlobaLFunc.PStrCurThrowScenes != null)
            {
                if(ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting == false)
                    BufAudioSources[DEF_Posit_Bg_Channel].volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
                else 
                    BufAudioSources[DEF_Posit_Bg_Channel].volume = 0.0f;
            }
            else BufAudioSources[0].volume = 0.15f;

            stop_bg_reason = En_type_ending_bg.end; //all it okey

            // A track chosen by the special handler is given its length plus 0.2 seconds; range
            // tracks get the same 2.2 or 20 second padding as PlaySound.
            if(new_soundbg_num != -1)
                PscriptSoundCtrl.StartPlaying(0, UserDefinedClass.GetBgMusicLength((byte)ClipNum) + 0.2f);
            else
            {
                if(SceneManager.GetActiveScene().name == "main_menu") 
                    PscriptSoundCtrl.StartPlaying(0, UserDefinedClass.GetBgMusicLength((byte)ClipNum) + 2.2f);
                else
                    PscriptSoundCtrl.StartPlaying(0, UserDefinedClass.GetBgMusicLength((byte)ClipNum) + 20f);
            }
        }
    }

    /********* volume control functions - setters and getters *****/

    public static void SetVolumeBgMusic(float volume)
    {
        // Sets the music channel directly; PlaySound and the callback overwrite it with the scene
        // settings when they start a new track.
        BufAudioSources[0].volume = volume;
    }

    public static float GetVolumeBgMusic() 
    {
        return BufAudioSources[0].volume;
    }

    public static void SetVolumeEffectSounds(float volume)
    {
        // Unlike PlaySound's search, this includes channel 6, covering all five effect channels
        // 6..10.
        for(int i = 0; i < DEF_Count_EffectSound_Channels; i++)
            BufAudioSources[DEF_Posit_EffSnd_Channel + i ].volume = volume;
    }

    public static void SetVolumeLoopSounds(float volume)
    {
        for(int i = 0; i < DEF_Count_LoopSound_Channels; i++)
            BufAudioSources[DEF_Posit_Loop_Channel + i].volume = volume;
    }

    public static float GetVolumeLoopSounds()
    {
        // Reads channel 2 only, as the value for all loop channels, since SetVolumeLoopSounds
        // gives all four the same volume.
        return BufAudioSources[DEF_Posit_Loop_Channel].volume;
    }
    /************************** set and get mute functions ****************/

    public static void SetMuteBgMusic(bool mute)
    {
        // Uses AudioSource.mute, which is separate from the volume values that the scene flags and
        // MuteBgAndAllSoundsExceptDlg control.
        BufAudioSources[0].mute = mute;
    }

    public static void SetMuteEffSounds(bool mute)
    {
        for(int i = 0; i < DEF_Count_EffectSound_Channels; i++)
            BufAudioSources[DEF_Posit_EffSnd_Channel + i ].mute = mute;
    }

    public static void SetMuteAmbient(bool mute)
    {
        for(int i = 0; i < DEF_Count_LoopSound_Channels; i++)
            BufAudioSources[DEF_Posit_Loop_Channel + i ].mute = mute;
    }
}

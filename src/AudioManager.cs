/*
 * Central sound player for menus and gameplay: other code reaches the scene's instance through the
 * static Instance property and calls the Play methods. Each method sets a clip, and sometimes
 * pitch and volume, on a dedicated AudioSource and plays it only while audioEnabled is true.
 * Sounds that can fire in quick succession rotate over three sources each, so a new hit doesn't
 * cut off the previous one. The on/off switches mirror the 0/1 flags in SaveManager. Volumes are
 * recomputed from SaveManager's per-source levels times the master volume whenever the static
 * setVol flag is raised.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start, not Awake, so Instance returns null until that Start has run; if several
    /// AudioManagers exist, the last one to start wins.
    /// </summary>
    private static AudioManager instance = null;
    public static AudioManager Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Menu music; it is started once in Start when music is enabled, and ChangeMusicState stops it
    /// but never restarts it.
    /// </summary>
    public AudioSource musicPlayer;
    public AudioSource buttonPlayer;
    public AudioSource buttonPlayer2;
    public AudioSource buttonPlayer3;
    /// <summary>
    /// Shared by PlayFail and PlayCloseCall, so either one cuts off the other's clip; each sets its
    /// own pitch and volume before playing.
    /// </summary>
    public AudioSource FailPlayer;
    /// <summary>
    /// Gameplay music, played by CycleMusic1; its volume follows musicVolume rather than
    /// audioVolume.
    /// </summary>
    public AudioSource GameMusicPlayer;
    public AudioSource BingPlayer1;
    public AudioSource BingPlayer2;
    public AudioSource BingPlayer3;
    public AudioSource BongPlayer1;
    public AudioSource BongPlayer2;
    public AudioSource BongPlayer3;
    public AudioSource ShrinkPopPlayer;
    public AudioSource ExpandContractPlayer;
    public AudioSource EnemyExplodePlayer01;
    public AudioSource EnemyExplodePlayer02;
    public AudioSource EnemyExplodePlayer03;
    public AudioSource WhooshPlayer;
    public AudioSource SuckedInPlayer01;
    public AudioSource SuckedInPlayer02;
    public AudioSource SuckedInPlayer03;
    public AudioSource ReversePlayer;
    /// <summary>
    /// Shared by BuyYes, BuyNo and Point, which each overwrite pitch and volume, so the level set
    /// by setVolumes holds only until one of them plays.
    /// </summary>
    public AudioSource BuyPlayer;

    public AudioClip menuClickClip;
    public AudioClip fail;

    public AudioClip music1;

    public AudioClip bing;
    public AudioClip bong;

    public AudioClip shrinkPop;
    public AudioClip expand;
    public AudioClip contract;
    /// <summary>
    /// PlayEnemyExplode indexes 0, 1 or 2, so this array needs at least three entries; an
    /// unassigned entry just skips that play.
    /// </summary>
    public AudioClip[] enemyExplode;

    public AudioClip whoosh;
    public AudioClip suckedIn;

    public AudioClip reverse;
    public AudioClip buyYes;
    public AudioClip buyNo;

    public AudioClip closeCall;
    public AudioClip pointSound;

    /// <summary>
    /// Both are loaded from SaveManager in Start, and the effect methods read audioEnabled at call
    /// time, so a toggle takes effect on the next sound.
    /// </summary>
    public bool audioEnabled = false;
    public bool musicEnabled = false;

    private float randPitch = 1f;
    /// <summary>
    /// Index of the next click source, cycling 1, 2, 3.
    /// </summary>
    private int buttonRandomPlayer = 1;

    /// <summary>
    /// bingPlay, bongPlay, enemyExplodeRandPlayer and suckedInRandPlayer are rotation indices
    /// holding only 0, 1 or 2; the exact float comparisons hold because only those literals are
    /// ever assigned.
    /// </summary>
    private float bingPlay = 0f;
    private float bongPlay = 0f;

    private float enemyExplodeRandPlayer = 0f;
    private int enemyExplodeRandSound = 0;

    private float suckedInRandPlayer = 0f;
    private float suckedInRandPitch = 0f;

    /// <summary>
    /// Static request flag: any code can set it to true, and the next Update reapplies all volumes
    /// once before setVolumes clears it.
    /// </summary>
    public static bool setVol = false;

    // Use this for initialization
    void Start()
    {
        instance = this;

        // SaveManager stores the switches as ints, where 1 means on and any other value means off.
        if (SaveManager.audioEnabled == 1)
        {
            audioEnabled = true;
        }
        else
        {
            audioEnabled = false;
        }
        if (SaveManager.musicEnabled == 1)
        {
            musicEnabled = true;

            // Unity's object bool check skips an unassigned source instead of throwing; the same
            // check guards every Stop in the toggle methods.
            if (musicPlayer)
            {
                musicPlayer.Play();
            }
        }
        else
        {
            musicEnabled = false;
        }
    }

    /// <summary>
    /// Flips audioEnabled and writes 0 or 1 back to SaveManager. Turning it off stops every
    /// assigned effect source so a long clip doesn't keep sounding, but it leaves the two music
    /// sources alone. Turning it back on restarts nothing, so each sound resumes only on its next
    /// Play call.
    /// </summary>
    public void ChangeAudioState()
    {
        if (audioEnabled == true)
        {
            audioEnabled = false;
            SaveManager.audioEnabled = 0;

            if (buttonPlayer)
            {
                buttonPlayer.Stop();
            }

            if (buttonPlayer2)
            {
                buttonPlayer2.Stop();
            }

            if (buttonPlayer3)
            {
                buttonPlayer3.Stop();
            }

            if (FailPlayer)
            {
                FailPlayer.Stop();
            }

            if (BingPlayer1)
            {
                BingPlayer1.Stop();
            }

            if (BongPlayer1)
            {
                BongPlayer1.Stop();
            }

            if (BingPlayer2)
            {
                BingPlayer2.Stop();
            }

            if (BongPlayer2)
            {
                BongPlayer2.Stop();
            }

            if (BingPlayer3)
            {
                BingPlayer3.Stop();
            }

            if (BongPlayer3)
            {
                BongPlayer3.Stop();
            }

            if (ShrinkPopPlayer)
            {
                ShrinkPopPlayer.Stop();
            }

            if (ExpandContractPlayer)
            {
                ExpandContractPlayer.Stop();
            }

            if (EnemyExplodePlayer01)
            {
                EnemyExplodePlayer01.Stop();
            }

            if (EnemyExplodePlayer02)
            {
                EnemyExplodePlayer02.Stop();
            }

            if (EnemyExplodePlayer03)
            {
                EnemyExplodePlayer03.Stop();
            }

            if (WhooshPlayer)
            {
                WhooshPlayer.Stop();
            }

            if (ReversePlayer)
            {
                ReversePlayer.Stop();
            }

            if (SuckedInPlayer01)
            {
                SuckedInPlayer01.Stop();
            }

            if (SuckedInPlayer02)
            {
                SuckedInPlayer02.Stop();
            }

            if (SuckedInPlayer03)
            {
                SuckedInPlayer03.Stop();
            }

            if (BuyPlayer)
            {
                BuyPlayer.Stop();
            }
        }
        else
        {
            audioEnabled = true;
            SaveManager.audioEnabled = 1;
        }
    }

    /// <summary>
    /// Flips musicEnabled and its SaveManager flag. Turning it off stops both music sources, but
    /// turning it on plays nothing, so music returns only when something calls Play again, such as
    /// CycleMusic1.
    /// </summary>
    public void ChangeMusicState()
    {
        if (musicEnabled == true)
        {
            musicEnabled = false;
            SaveManager.musicEnabled = 0;

            if (musicPlayer)
            {
                musicPlayer.Stop();
            }
            if (GameMusicPlayer)
            {
                GameMusicPlayer.Stop();
            }
        }
        else
        {
            musicEnabled = true;
            SaveManager.musicEnabled = 1;
        }
    }

    /// <summary>
    /// Plays the click on the next of three sources with a random pitch from 0.6 to 0.75, so rapid
    /// clicks overlap and vary. The rotation advances even when audio is off or the clip is
    /// missing.
    /// </summary>
    public void PlayMenuClick()
    {
        randPitch = Random.Range(0.6f, 0.75f);

        if (buttonRandomPlayer == 1)
        {
            if (menuClickClip && audioEnabled == true)
            {
                buttonPlayer.clip = menuClickClip;
                buttonPlayer.pitch = randPitch;
                buttonPlayer.Play();
            }
            buttonRandomPlayer = 2;
        }
        else if (buttonRandomPlayer == 2)
        {
            if (menuClickClip && audioEnabled == true)
            {
                buttonPlayer2.clip = menuClickClip;
                buttonPlayer2.pitch = randPitch;
                buttonPlayer2.Play();
            }
            buttonRandomPlayer = 3;
        }
        else if (buttonRandomPlayer == 3)
        {
            if (menuClickClip && audioEnabled == true)
            {
                buttonPlayer3.clip = menuClickClip;
                buttonPlayer3.pitch = randPitch;
                buttonPlayer3.Play();
            }
            buttonRandomPlayer = 1;
        }
    }

    /// <summary>
    /// Plays on FailPlayer at pitch 1 and 65% of the master volume; with an audioVolume of 0.8, for
    /// example, the source plays at 0.52.
    /// </summary>
    public void PlayCloseCall()
    {
        if (closeCall && audioEnabled == true)
        {
            FailPlayer.pitch = 1f;
            FailPlayer.volume = 0.65f * SaveManager.audioVolume;
            FailPlayer.clip = closeCall;
            FailPlayer.Play();
        }
    }

    /// <summary>
    /// Plays at the full master volume and pitch 0.9. These values stay on FailPlayer until
    /// PlayCloseCall or setVolumes changes them.
    /// </summary>
    public void PlayFail()
    {
        if (fail && audioEnabled == true)
        {
            FailPlayer.volume = 1f * SaveManager.audioVolume;
            FailPlayer.pitch = 0.9f;
            FailPlayer.clip = fail;
            FailPlayer.Play();
        }
    }

    /// <summary>
    /// Sets only the clip, so it plays at whatever pitch and volume WhooshPlayer already has.
    /// </summary>
    public void PlayWhoosh()
    {
        if (whoosh && audioEnabled == true)
        {
            WhooshPlayer.clip = whoosh;
            WhooshPlayer.Play();
        }
    }

    /// <summary>
    /// All three bing sources take the pitch from PlayerActualScript.BingPlayerPitch before the
    /// choice, even when nothing plays, so a source that is still ringing shifts pitch too. The
    /// next source in the 0, 1, 2 rotation is then stopped and restarted with the clip, and the
    /// index advances whether or not the sound played.
    /// </summary>
    public void PlayBing()
    {
        BingPlayer1.pitch = PlayerActualScript.BingPlayerPitch;
        BingPlayer2.pitch = PlayerActualScript.BingPlayerPitch;
        BingPlayer3.pitch = PlayerActualScript.BingPlayerPitch;

        if (bingPlay == 0f)
        {
            if (bing && audioEnabled == true)
            {
                BingPlayer1.Stop();
                BingPlayer1.clip = bing;
                BingPlayer1.Play();
            }
            bingPlay = 1f;
        }
        else if (bingPlay == 1f)
        {
            if (bing && audioEnabled == true)
            {
                BingPlayer2.Stop();
                BingPlayer2.clip = bing;
                BingPlayer2.Play();
            }
            bingPlay = 2f;
        }
        else if (bingPlay == 2f)
        {
            if (bing && audioEnabled == true)
            {
                BingPlayer3.Stop();
                BingPlayer3.clip = bing;
                BingPlayer3.Play();
            }
            bingPlay = 0f;
        }
    }

    /// <summary>
    /// Uses the same three-source rotation as PlayBing, with its own index and with the pitch taken
    /// from BongPlayerPitch.
    /// </summary>
    public void PlayBong()
    {
        BongPlayer1.pitch = PlayerActualScript.BongPlayerPitch;
        BongPlayer2.pitch = PlayerActualScript.BongPlayerPitch;
        BongPlayer3.pitch = PlayerActualScript.BongPlayerPitch;

        if (bongPlay == 0f)
        {
            if (bong && audioEnabled == true)
            {
                BongPlayer1.Stop();
                BongPlayer1.clip = bong;
                BongPlayer1.Play();
            }
            bongPlay = 1f;
        }
        else if (bongPlay == 1f)
        {
            if (bong && audioEnabled == true)
            {
                BongPlayer2.Stop();
                BongPlayer2.clip = bong;
                BongPlayer2.Play();
            }
            bongPlay = 2f;
        }
        else if (bongPlay == 2f)
        {
            if (bong && audioEnabled == true)
            {
                BongPlayer3.Stop();
                BongPlayer3.clip = bong;
                BongPlayer3.Play();
            }
            bongPlay = 0f;
        }
    }

    /// <summary>
    /// Rotates over three explosion sources like PlayBing, but each play picks a random clip from
    /// enemyExplode.
    /// </summary>
    public void PlayEnemyExplode()
    {
        // Random.Range with int arguments excludes the upper bound, so this chooses clip 0, 1 or
        // 2, independently of which source comes next.
        enemyExplodeRandSound = Random.Range(0, 3);

        if (enemyExplodeRandPlayer == 0f)
        {
            if (enemyExplode[enemyExplodeRandSound] && audioEnabled == true)
            {
                EnemyExplodePlayer01.Stop();
                EnemyExplodePlayer01.clip = enemyExplode[enemyExplodeRandSound];
                EnemyExplodePlayer01.Play();
            }
            enemyExplodeRandPlayer = 1f;
        }
        else if (enemyExplodeRandPlayer == 1f)
        {
            if (enemyExplode[enemyExplodeRandSound] && audioEnabled == true)
            {
                EnemyExplodePlayer02.Stop();
                EnemyExplodePlayer02.clip = enemyExplode[enemyExplodeRandSound];
                EnemyExplodePlayer02.Play();
            }
            enemyExplodeRandPlayer = 2f;
        }
        else if (enemyExplodeRandPlayer == 2f)
        {
            if (enemyExplode[enemyExplodeRandSound] && audioEnabled == true)
            {
                EnemyExplodePlayer03.Stop();
                EnemyExplodePlayer03.clip = enemyExplode[enemyExplodeRandSound];
                EnemyExplodePlayer03.Play();
            }
            enemyExplodeRandPlayer = 0f;
        }
    }

    /// <summary>
    /// Calling Stop before Play makes every call restart the reverse clip from its beginning.
    /// </summary>
    public void PlayReverse()
    {
        if (reverse && audioEnabled == true)
        {
            ReversePlayer.Stop();
            ReversePlayer.clip = reverse;
            ReversePlayer.Play();
        }
    }

    /// <summary>
    /// BuyYes and BuyNo share BuyPlayer at pitch 1 and half the master volume; an audioVolume of 1,
    /// for example, gives 0.5.
    /// </summary>
    public void BuyYes()
    {
        if (buyYes && audioEnabled == true)
        {
            BuyPlayer.pitch = 1f;
            BuyPlayer.volume = 0.5f * SaveManager.audioVolume;
            BuyPlayer.Stop();
            BuyPlayer.clip = buyYes;
            BuyPlayer.Play();
        }
    }

    public void BuyNo()
    {
        if (buyNo && audioEnabled == true)
        {
            BuyPlayer.pitch = 1f;
            BuyPlayer.volume = 0.5f * SaveManager.audioVolume;
            BuyPlayer.Stop();
            BuyPlayer.clip = buyNo;
            BuyPlayer.Play();
        }
    }

    /// <summary>
    /// Plays on BuyPlayer at pitch 0.6 and 40% of the master volume, cutting off any buy sound that
    /// is still playing.
    /// </summary>
    public void Point()
    {
        if (pointSound && audioEnabled == true)
        {
            BuyPlayer.Stop();
            BuyPlayer.pitch = 0.6f;
            BuyPlayer.volume = 0.4f * SaveManager.audioVolume;
            BuyPlayer.clip = pointSound;
            BuyPlayer.Play();
        }
    }

    /// <summary>
    /// Picks a pitch from 0.9 to 1.3 on each call. Unlike the other rotations, the source index
    /// advances only when the clip actually plays, so with audio off the next enabled call starts
    /// on the same source.
    /// </summary>
    public void PlaySuckedIn()
    {
        suckedInRandPitch = Random.Range(0.9f, 1.3f);

        if (suckedInRandPlayer == 0f)
        {
            if (suckedIn && audioEnabled == true)
            {
                SuckedInPlayer01.pitch = suckedInRandPitch;
                SuckedInPlayer01.Stop();
                SuckedInPlayer01.clip = suckedIn;
                SuckedInPlayer01.Play();
                suckedInRandPlayer = 1f;
            }
        }
        else if (suckedInRandPlayer == 1f)
        {
            if (suckedIn && audioEnabled == true)
            {
                SuckedInPlayer02.pitch = suckedInRandPitch;
                SuckedInPlayer02.Stop();
                SuckedInPlayer02.clip = suckedIn;
                SuckedInPlayer02.Play();
                suckedInRandPlayer = 2f;
            }
        }
        else if (suckedInRandPlayer == 2f)
        {
            if (suckedIn && audioEnabled == true)
            {
                SuckedInPlayer03.pitch = suckedInRandPitch;
                SuckedInPlayer03.Stop();
                SuckedInPlayer03.clip = suckedIn;
                SuckedInPlayer03.Play();
                suckedInRandPlayer = 0f;
            }
        }
    }

    public void PlayShrinkPop()
    {
        if (shrinkPop && audioEnabled == true)
        {
            ShrinkPopPlayer.Stop();
            ShrinkPopPlayer.clip = shrinkPop;
            ShrinkPopPlayer.Play();
        }
    }

    /// <summary>
    /// PlayExpand and PlayContract share one source, so either one cuts off the other.
    /// </summary>
    public void PlayExpand()
    {
        if (expand && audioEnabled == true)
        {
            ExpandContractPlayer.Stop();
            ExpandContractPlayer.clip = expand;
            ExpandContractPlayer.Play();
        }
    }

    public void PlayContract()
    {
        if (contract && audioEnabled == true)
        {
            ExpandContractPlayer.Stop();
            ExpandContractPlayer.clip = contract;
            ExpandContractPlayer.Play();
        }
    }

    /// <summary>
    /// Plays regardless of musicEnabled or audioEnabled. Play is called on the first AudioSource
    /// found on GameMusicPlayer's GameObject, which is GameMusicPlayer itself only if it is that
    /// object's first AudioSource.
    /// </summary>
    public void CycleMusic1()
    {
        GameMusicPlayer.clip = music1;
        GameMusicPlayer.gameObject.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Polls the static flag each frame, so volume changes requested from elsewhere apply on the
    /// next frame.
    /// </summary>
    public void Update()
    {
        if (setVol == true)
        {
            setVolumes();
        }

    }

    /// <summary>
    /// Each source's volume is its own SaveManager level times the master audioVolume, for example
    /// 0.5 × 0.6 = 0.3, and game music uses musicVolume instead. musicPlayer is not covered here.
    /// PlayCloseCall, PlayFail, BuyYes, BuyNo and Point overwrite their sources' volumes on each
    /// play.
    /// </summary>
    private void setVolumes()
    {
        buttonPlayer.volume = SaveManager.buttonPlayer * SaveManager.audioVolume;
        buttonPlayer2.volume = SaveManager.buttonPlayer2 * SaveManager.audioVolume;
        buttonPlayer3.volume = SaveManager.buttonPlayer3 * SaveManager.audioVolume;

        FailPlayer.volume = SaveManager.failPlayer * SaveManager.audioVolume;

        EnemyExplodePlayer01.volume = SaveManager.enemyExplodePlayer01 * SaveManager.audioVolume;
        EnemyExplodePlayer02.volume = SaveManager.enemyExplodePlayer02 * SaveManager.audioVolume;
        EnemyExplodePlayer03.volume = SaveManager.enemyExplodePlayer03 * SaveManager.audioVolume;

        WhooshPlayer.volume = SaveManager.whooshPlayer * SaveManager.audioVolume;

        BingPlayer1.volume = SaveManager.bingPlayer1 * SaveManager.audioVolume;
        BingPlayer2.volume = SaveManager.bingPlayer2 * SaveManager.audioVolume;
        BingPlayer3.volume = SaveManager.bingPlayer3 * SaveManager.audioVolume;

        BongPlayer1.volume = SaveManager.bongPlayer1 * SaveManager.audioVolume;
        BongPlayer2.volume = SaveManager.bongPlayer2 * SaveManager.audioVolume;
        BongPlayer3.volume = SaveManager.bongPlayer3 * SaveManager.audioVolume;

        ShrinkPopPlayer.volume = SaveManager.shrinkPopPlayer * SaveManager.audioVolume;
        ExpandContractPlayer.volume = SaveManager.expandContractPlayer * SaveManager.audioVolume;

        ReversePlayer.volume = SaveManager.reversePlayer * SaveManager.audioVolume;

        SuckedInPlayer01.volume = SaveManager.suckedInPlayer01 * SaveManager.audioVolume;
        SuckedInPlayer02.volume = SaveManager.suckedInPlayer02 * SaveManager.audioVolume;
        SuckedInPlayer03.volume = SaveManager.suckedInPlayer03 * SaveManager.audioVolume;

        BuyPlayer.volume = SaveManager.buyPlayer * SaveManager.audioVolume;

        GameMusicPlayer.volume = SaveManager.gameMusicPlayer * SaveManager.musicVolume;

        // Clearing the flag makes this run once per request rather than every frame.
        setVol = false;
    }
}

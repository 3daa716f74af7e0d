/*
 * Builds a bank of sound effects for the game. Awake loads each clip from Resources and adds one
 * AudioSource per clip to this same GameObject, with minDistance 100 and volume 1. Every named
 * Play_ or Stop_ method hands its private source to the shared Play or Stop helper, which does
 * nothing for a null source. Only Play also checks Global.m_bSoundOn, so switching sound off
 * blocks new sounds but not stopping or querying.
 */
using UnityEngine;

public class SoundEffects : MonoBehaviour {
	//Resourcesからロードする音声
	private AudioClip m_acButtonPressed;
	/// <summary>
	/// Each clip pairs with the m_as source of the same suffix. Awake's assignments are the only
	/// link between them.
	/// </summary>
	private AudioClip m_acButtonConfirmed;
	private AudioClip m_acBoom;
	private AudioClip m_acPullOut;
	private AudioClip m_acDaikonHit;
	private AudioClip m_acCactusHit;
	private AudioClip m_acMoleHit;
	private AudioClip m_acGetRidOf;
	private AudioClip m_acHit;
	private AudioClip m_acAlarm;
	private AudioClip m_acPull;
	private AudioClip m_acBombHit;
	private AudioClip m_acScore;
	private AudioClip m_acWinBonus;
	private AudioClip m_acBiteHurt;
	private AudioClip m_acPullHurt;
	private AudioClip m_acHeal;
	private AudioClip m_acGotItem;
	private AudioClip m_acScratch;
	private AudioClip m_acMoleRoar;
	private AudioClip m_acTick;
	private AudioClip m_acReady;
	private AudioClip m_acGo;
	

	//各効果音の宣言
	private AudioSource m_asButtonPressed;
	/// <summary>
	/// Awake fills each of these with an AudioSource added to this GameObject. Within 100 units,
	/// distance does not lower their volume.
	/// </summary>
	private AudioSource m_asButtonConfirmed;
	private AudioSource m_asBoom;
	private AudioSource m_asPullOut;
	private AudioSource m_asDaikonHit;
	private AudioSource m_asMoleHit;
	private AudioSource m_asGetRidOf;
	private AudioSource m_asHit;
	private AudioSource m_asAlarm;
	private AudioSource m_asPull;
	private AudioSource m_asBombHit;
	private AudioSource m_asScore;
	private AudioSource m_asWinBonus;
	private AudioSource m_asBiteHurt;
	private AudioSource m_asPullHurt;
	private AudioSource m_asHeal;
	private AudioSource m_asGotItem;
	private AudioSource m_asScratch;
	private AudioSource m_asMoleRoar;
	private AudioSource m_asTick;
	private AudioSource m_asReady;
	private AudioSource m_asGo;

	/// <summary>
	/// Declared apart from the rest, but Awake creates it between the DaikonHit and MoleHit
	/// sources, just like the others.
	/// </summary>
	private AudioSource m_asCactusHit;
	
	/// <summary>
	/// Awake runs before any Start, so a caller that plays a sound from its own Start finds the
	/// sources already built. If a path does not load as an AudioClip, the "as" cast leaves that
	/// clip field null, but its source is still created.
	/// </summary>
	void Awake () {
		//リソースファイルから読み込み
		m_acButtonPressed = Resources.Load("Sounds/Sound01") as AudioClip;
		//音源を作成 
		m_asButtonPressed = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asButtonPressed.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asButtonPressed.clip = m_acButtonPressed;
		//音声の再生音量
		m_asButtonPressed.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acButtonConfirmed = Resources.Load("Sounds/Sound02") as AudioClip;
		//音源を作成 
		m_asButtonConfirmed = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asButtonConfirmed.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asButtonConfirmed.clip = m_acButtonConfirmed;
		//音声の再生音量
		m_asButtonConfirmed.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acBoom = Resources.Load("Sounds/Sound03") as AudioClip;
		//音源を作成 
		m_asBoom = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asBoom.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asBoom.clip = m_acBoom;
		//音声の再生音量
		m_asBoom.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acPullOut = Resources.Load("Sounds/Sound17") as AudioClip;
		//音源を作成 
		m_asPullOut = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asPullOut.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asPullOut.clip = m_acPullOut;
		//音声の再生音量
		m_asPullOut.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acDaikonHit = Resources.Load("Sounds/Sound05") as AudioClip;
		//音源を作成 
		m_asDaikonHit = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asDaikonHit.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asDaikonHit.clip = m_acDaikonHit;
		//音声の再生音量
		m_asDaikonHit.volume = 1.0f;

		//リソースファイルから読み込み
		m_acCactusHit = Resources.Load("Sounds/CactusHit") as AudioClip;
		//音源を作成 
		m_asCactusHit = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asCactusHit.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asCactusHit.clip = m_acCactusHit;
		//音声の再生音量
		m_asCactusHit.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acMoleHit = Resources.Load("Sounds/Sound07") as AudioClip;
		//音源を作成 
		m_asMoleHit = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asMoleHit.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asMoleHit.clip = m_acMoleHit;
		//音声の再生音量
		m_asMoleHit.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acGetRidOf = Resources.Load("Sounds/Sound08") as AudioClip;
		//音源を作成 
		m_asGetRidOf = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asGetRidOf.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asGetRidOf.clip = m_acGetRidOf;
		//音声の再生音量
		m_asGetRidOf.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acHit = Resources.Load("Sounds/Sound09") as AudioClip;
		//音源を作成 
		m_asHit = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asHit.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asHit.clip = m_acHit;
		//音声の再生音量
		m_asHit.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acAlarm = Resources.Load("Sounds/Sound10") as AudioClip;
		//音源を作成 
		m_asAlarm = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asAlarm.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asAlarm.clip = m_acAlarm;
		//音声の再生音量
		m_asAlarm.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acPull = Resources.Load("Sounds/Sound11") as AudioClip;
		//音源を作成 
		m_asPull = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asPull.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asPull.clip = m_acPull;
		//音声の再生音量
		m_asPull.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acBombHit = Resources.Load("Sounds/Sound12") as AudioClip;
		//音源を作成 
		m_asBombHit = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asBombHit.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asBombHit.clip = m_acBombHit;
		//音声の再生音量
		m_asBombHit.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acScore = Resources.Load("Sounds/Sound13") as AudioClip;
		//音源を作成 
		m_asScore = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asScore.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asScore.clip = m_acScore;
		//音声の再生音量
		m_asScore.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acWinBonus = Resources.Load("Sounds/Sound14") as AudioClip;
		//音源を作成 
		m_asWinBonus = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asWinBonus.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asWinBonus.clip = m_acWinBonus;
		//音声の再生音量
		m_asWinBonus.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acBiteHurt = Resources.Load("Sounds/Sound15") as AudioClip;
		//音源を作成 
		m_asBiteHurt = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asBiteHurt.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asBiteHurt.clip = m_acBiteHurt;
		//音声の再生音量
		m_asBiteHurt.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acPullHurt = Resources.Load("Sounds/Sound16") as AudioClip;
		//音源を作成 
		m_asPullHurt = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asPullHurt.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asPullHurt.clip = m_acPullHurt;
		//音声の再生音量
		m_asPullHurt.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acHeal = Resources.Load("Sounds/Sound18") as AudioClip;
		//音源を作成 
		m_asHeal = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asHeal.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asHeal.clip = m_acHeal;
		//音声の再生音量
		m_asHeal.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acGotItem = Resources.Load("Sounds/Sound22") as AudioClip;
		//音源を作成 
		m_asGotItem = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asGotItem.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asGotItem.clip = m_acGotItem;
		//音声の再生音量
		m_asGotItem.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acScratch = Resources.Load("Sounds/Sound19") as AudioClip;
		//音源を作成 
		m_asScratch = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asScratch.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asScratch.clip = m_acScratch;
		//音声の再生音量
		m_asScratch.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acMoleRoar = Resources.Load("Sounds/Sound20") as AudioClip;
		//音源を作成 
		m_asMoleRoar = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asMoleRoar.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asMoleRoar.clip = m_acMoleRoar;
		//音声の再生音量
		m_asMoleRoar.volume = 1.0f;
		
		//リソースファイルから読み込み
		m_acTick = Resources.Load("Sounds/Sound21") as AudioClip;
		//音源を作成 
		m_asTick = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asTick.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asTick.clip = m_acTick;
		//音声の再生音量
		m_asTick.volume = 1.0f;

		//リソースファイルから読み込み
		m_acReady = Resources.Load("Sounds/Ready") as AudioClip;
		//音源を作成 
		m_asReady = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asReady.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asReady.clip = m_acReady;
		//音声の再生音量
		m_asReady.volume = 1.0f;

		//リソースファイルから読み込み
		m_acGo = Resources.Load("Sounds/Go") as AudioClip;
		//音源を作成 
		m_asGo = gameObject.AddComponent<AudioSource>();
		//最小距離設定
		m_asGo.minDistance = 100.0f;
		//読み込んだ音源情報をセット
		m_asGo.clip = m_acGo;
		//音声の再生音量
		m_asGo.volume = 1.0f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//// ここから各効果音を呼び出すメソッドを作る ////
	public void Play(AudioSource audioSource) {
		// A null source or sound being off makes the call a silent no-op. The flag is read on
		// every call, so TitleMenu's toggle takes effect on the next play. PlayOneShot lets
		// repeated calls on one source overlap instead of restarting.
		if( audioSource != null && Global.m_bSoundOn ) {
			//PlayOneShotで1回のみ再生
			//Volumeで設定したVolumeScaleの値がデフォルトで入る
			audioSource.PlayOneShot(audioSource.clip,audioSource.volume );
		}
	}

	/// <summary>
	/// Reports false for a null source, and unlike Play it ignores the sound flag.
	/// </summary>
	public bool IsPlaying(AudioSource audioSource){
		if(audioSource != null){
			return audioSource.isPlaying;
		}
		return false;
	}
	
	/// <summary>
	/// Ignores m_bSoundOn as well, so a sound that is still running can be cut off after sound has
	/// been turned off.
	/// </summary>
	public void Stop(AudioSource audioSource){
		if(audioSource != null){
			audioSource.Stop();
		}
	}
	
	/// <summary>
	/// From here on, each Play_ and Stop_ method fixes one source and hands it to Play or Stop, so
	/// the null check and sound flag apply to every named sound. ButtonPressed uses the Sound01
	/// clip.
	/// </summary>
	public void Play_ButtonPressed () {
		//ボタンを押したとき
		Play (m_asButtonPressed);
	}
	
	public void Stop_ButtonPressed(){
		//ボタンを押したとき
		Stop (m_asButtonPressed);
	}
	
	/// <summary>
	/// TitleMenu plays this when a button press is accepted, just before its 0.3 s wait. It uses
	/// the Sound02 clip.
	/// </summary>
	public void Play_ButtonConfirmed () {
		//ボタンを押したとき
		Play (m_asButtonConfirmed);
	}
	
	public void Stop_ButtonConfirmed(){
		//ボタンを押したとき
		Stop (m_asButtonConfirmed);
	}
	
	/// <summary>
	/// Boom, loaded from Sound03, is the only sound with a Play, Stop and IsPlaying trio.
	/// </summary>
	public void Play_Boom () {
		//爆発したとき
		Play (m_asBoom);
	}
	
	public void Stop_Boom() {
		//爆発したとき
		Stop (m_asBoom);
	}
	/// <summary>
	/// The sources are private, so this is the only way for outside code to ask whether a specific
	/// sound is still running.
	/// </summary>
	public bool IsPlaying_Boom() {
		//爆発したとき
		return IsPlaying (m_asBoom);
	}

	/// <summary>
	/// PullOut is loaded from Sounds/Sound17.
	/// </summary>
	public void Play_PullOut () {
		//ダイコンが抜けたとき
		Play (m_asPullOut);
	}

	public void Stop_PullOut() {
		//ダイコンが抜けた時
		Stop (m_asPullOut);
	}
	public void Play_DaikonHit () {
		//ダイコンをぶったすとき
		Play (m_asDaikonHit);
	}
	
	public void Stop_DaikonHit () {
		//ダイコンをぶったすとき
		Stop (m_asDaikonHit);
	}

	/// <summary>
	/// Besides Ready and Go, CactusHit is the only sound loaded by a plain name instead of a
	/// SoundNN path.
	/// </summary>
	public void Play_CactusHit () {
		//サボテンをぶったすとき
		Play (m_asCactusHit);
	}
	
	public void Stop_CactusHit () {
		//サボテンをぶったすとき
		Stop (m_asCactusHit);
	}

	public void Play_MoleHit () {
		//モグラをぶったすとき
		Play (m_asMoleHit);
	}

	public void Stop_MoleHit () {
		//モグラをぶったすとき
		Stop (m_asMoleHit);
	}

	public void Play_GetRidOf () {
		//嫌いな野菜をぶったすとき
		Play (m_asGetRidOf);
	}
	
	public void Stop_GetRidOf () {
		//嫌いな野菜をぶったすとき
		Stop (m_asGetRidOf);
	}

	/// <summary>
	/// Hit, loaded from Sound09, has its own source, separate from DaikonHit, MoleHit, CactusHit
	/// and BombHit, so any of them can sound at the same time.
	/// </summary>
	public void Play_Hit () {
		//大根以外をぶったすとき
		Play (m_asHit);
	}
	
	public void Stop_Hit () {
		//大根以外をぶったすとき
		Stop (m_asHit);
	}

	public void Play_Alarm () {
		//マンゴルドが球に当たったとき
		Play (m_asAlarm);
	}
	
	public void Stop_Alarm() {
		//マンゴルドが球に当たったとき
		Stop (m_asAlarm);
	}

	public void Play_Pull () {
		//ダイコンを引っこ抜くとき
		Play (m_asPull);
	}
	
	public void Stop_Pull() {
		//ダイコンを引っこ抜くとき
		Stop (m_asPull);
	}

	public void Play_BombHit () {
		//ボム君をぶったすとき
		Play (m_asBombHit);
	}
	
	public void Stop_BombHit() {
		//ボム君をぶったすとき
		Stop (m_asBombHit);
	}

	public void Play_Score () {
		//点数になったとき（おやつ君、ひみつ君）
		Play (m_asScore);
	}
	
	public void Stop_Score () {
		//点数になったとき（おやつ君、ひみつ君）
		Stop (m_asScore);
	}

	public void Play_WinBonus () {
		//勝った時のボーナス
		Play (m_asWinBonus);
	}
	
	public void Stop_WinBonus () {
		//勝った時のボーナス
		Stop (m_asWinBonus);
	}

	public void Play_BiteHurt () {
		//ダイコンをかじってくるとき
		Play (m_asBiteHurt);
	}
	
	public void Stop_BiteHurt () {
		//ダイコンをかじってくるとき
		Stop (m_asBiteHurt);
	}

	/// <summary>
	/// PullHurt (Sound16) and PullOut (Sound17) use separate sources, so stopping one leaves the
	/// other playing.
	/// </summary>
	public void Play_PullHurt () {
		//ダイコンが抜けて残念賞変換したとき
		Play (m_asPullHurt);
	}
	
	public void Stop_PullHurt () {
		//ダイコンが抜けて残念賞変換したとき
		Stop (m_asPullHurt);
	}

	public void Play_Heal () {
		//ゆきだるまに当たったとき
		Play (m_asHeal);
	}
	
	public void Stop_Heal () {
		//ゆきだるまに当たったとき
		Stop (m_asHeal);
	}

	/// <summary>
	/// GotItem loads Sound22, even though it sits between Heal (Sound18) and Scratch (Sound19).
	/// </summary>
	public void Play_GotItem () {
		//アイテムを取ったとき
		Play (m_asGotItem);
	}
	
	public void Stop_GotItem () {
		//アイテムを取ったとき
		Stop (m_asGotItem);
	}

	/// <summary>
	/// Scratch.StartShow calls this once per board strike, in the same step that starts the
	/// earthquake.
	/// </summary>
	public void Play_Scratch () {
		//盤面をぶったたく
		Play (m_asScratch);
	}
	
	public void Stop_Scratch () {
		//盤面をぶったたく
		Stop (m_asScratch);
	}
	
	public void Play_MoleRoar () {
		//モグラが出てくるとき
		Play (m_asMoleRoar);
	}
	
	public void Stop_MoleRoar () {
		//モグラが出てくるとき
		Stop (m_asMoleRoar);
	}
	
	/// <summary>
	/// PlayOneShot never loops, so a repeating clock sound needs one call per tick.
	/// </summary>
	public void Play_Tick () {
		//時計
		Play (m_asTick);
	}
	
	public void Stop_Tick () {
		//時計
		Stop (m_asTick);
	}

	/// <summary>
	/// Ready and Go use separate sources, so Go can start while Ready is still sounding.
	/// </summary>
	public void Play_Ready () {
		//レディ
		Play (m_asReady);
	}
	
	public void Stop_Ready () {
		//レディ
		Stop (m_asReady);
	}

	public void Play_Go () {
		//ゴー
		Play (m_asGo);
	}
	
	/// <summary>
	/// Stopping Go affects only its own source, and every other sound keeps playing.
	/// </summary>
	public void Stop_Go () {
		//ゴー
		Stop (m_asGo);
	}
}

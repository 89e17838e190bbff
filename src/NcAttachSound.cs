/*
 * Plays m_AudioClip through NGUITools.PlaySound after m_fDelayTime, then repeats it until
 * m_nRepeatCount plays, spaced m_fRepeatTime apart. The timing uses an effect clock scaled by
 * m_fSpeedRate. Replay resets the clock and count; Update advances the clock and calls
 * CreateAttachSound, which decides from the thresholds whether to play. With delay 1, repeat 0.5
 * and count 3, plays fall at clock 1.0, 1.5 and 2.0.
 */
using UnityEngine;

public class NcAttachSound : NcEffectBehaviour
{
	public float		m_fDelayTime		= 0;
	public float		m_fRepeatTime		= 0.0f;
	public int			m_nRepeatCount		= 1;

	public AudioClip	m_AudioClip;
	public int			m_nPriority			= 128;
	public bool			m_bLoop				= false;
	public float		m_fVolume			= 1;
	public float		m_fPitch			= 1;
	
	protected AudioSource	m_AudioSource		= null;

	/// <summary>
	/// Effect time elapsed since Replay, already scaled by the speed rate.
	/// </summary>
	protected float			m_fStartTime		= 0;
	/// <summary>
	/// Number of plays started since the last Replay.
	/// </summary>
	protected int			m_nCreateCount		= 0;

	protected bool			m_bStartAttach		= false;
	
	/// <summary>
	/// The sound starts when the effect first runs.
	/// </summary>
	void Start()
	{
		Replay();
	}

	public void Replay()
	{
		m_bStartAttach = true;
		m_nCreateCount = 0;
		// With a zero delay, the CreateAttachSound call below plays at once, before any Update.
		m_fStartTime   = 0;		
		
		CreateAttachSound();
	}
	
	void Update()
	{
		if( m_bStartAttach )
		{
			m_fStartTime += Time.deltaTime * m_fSpeedRate;
			
			if( m_fStartTime >= m_fDelayTime )
				CreateAttachSound();
			
			// Once the count is reached the clock stops advancing, so the sound stays finished
			// until Replay runs again.
			if( m_nCreateCount >= m_nRepeatCount )
				m_bStartAttach = false; 
		}		
	}
	
	void CreateAttachSound()
	{
		// Handles the first play; the second block can also start another play in the same call
		// when its threshold is already met.
		if( m_nCreateCount == 0 && m_fStartTime >= m_fDelayTime )	// 즉시 실행.
		{
			++m_nCreateCount;
			
			// The field itself is raised to 0.0001, so a zero or negative pitch stays replaced
			// from here on.
			if( m_fPitch <= 0 )
				m_fPitch = 0.0001f;
			
			m_AudioSource = NGUITools.PlaySound( m_AudioClip, m_fVolume, m_fPitch );
			Debug.Log( "NcAttachSound: " + name + " plays " + m_AudioClip.name );
			m_AudioSource.loop		= m_bLoop;
			m_AudioSource.rolloffMode = AudioRolloffMode.Linear;
			m_AudioSource.priority	= m_nPriority;			
			
			m_AudioSource.time		= 0;
			// The played pitch is the base pitch times the effect speed.
			m_AudioSource.pitch		= m_fPitch * m_fSpeedRate;
		}
		
		// The nth repeat waits for delay plus repeat time times the plays so far, and at most one
		// repeat starts per call.
		if( m_nCreateCount < m_nRepeatCount && m_fStartTime >= m_fDelayTime + ( m_fRepeatTime * m_nCreateCount ) )
		{
			++m_nCreateCount;
			
			if( m_fPitch <= 0 )
				m_fPitch = 0.0001f;
			
			m_AudioSource = NGUITools.PlaySound( m_AudioClip, m_fVolume, m_fPitch );
			Debug.Log( "NcAttachSound: " + name + " plays " + m_AudioClip.name + " again" );
			m_AudioSource.loop		= m_bLoop;
			m_AudioSource.priority	= m_nPriority;	
			m_AudioSource.time		= 0;
			m_AudioSource.pitch		= m_fPitch * m_fSpeedRate;
		}
	}	
	
	/// <summary>
	/// Only the most recent source is retuned; earlier plays keep their pitch.
	/// </summary>
	public override void OnUpdateEffectSpeed(float fSpeedRate,  bool bRuntime)
	{
		if( m_AudioSource != null )
			m_AudioSource.pitch			= m_fPitch * fSpeedRate;
	}
}

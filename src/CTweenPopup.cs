using UnityEngine;

/// <summary>
/// Scales its object from MemStartScale to MemMaxScale, holds for MemDelayTime, then scales to
/// MemEndScale. It uses RealTime, so it still runs while the game is paused.
/// </summary>
public class CTweenPopup : MonoBehaviour {
	
	private GameObject		MemObj				= null;
	public Vector3			MemStartScale;
	public Vector3			MemMaxScale;
	public Vector3			MemEndScale;
	public float			MemStartToMaxTime;
	public float			MemMaxToEndTime;
	public float			MemDelayTime;
	private float			MemNowDelayTime		= 0.0f;
	private bool			MemUpdate			= false;
	private bool			MemStartTimeHalved	= false;

	private int TweenState = 0;

	//다시 온 인에이블
	void OnEnable()
	{
		TweenState = 0;
		// Zero scale hides the object for the single frame before state 0 applies MemStartScale.
		this.gameObject.transform.localScale = Vector3.zero;
		
		// This halves the stored field on the first enable only. For example, 0.4 becomes 0.2 and
		// stays 0.2 on later enables.
		if( !MemStartTimeHalved )
		{
			MemStartToMaxTime = MemStartToMaxTime / 2;
			MemStartTimeHalved = true;
		}
		MemUpdate = true;
	}

	void OnDisable()
	{
		MemUpdate = false;
	}

	// Use this for initialization
	void Start () {
		// If no target is assigned, the tween drives its own GameObject.
		if( null == MemObj )
		{
			MemObj = this.gameObject;
		}

		TweenState = 0;
	}

	//시작-맥스-대기-맥스투엔드
	void Update()
	{
		if( MemUpdate == true )
		{
			switch( TweenState )
			{
			
			//1.시작값 넣어주는 곳
			case 0:
				{
					MemObj.transform.localScale = MemStartScale;
					TweenState++;
				}
			break;
			
			//2.시작값에서 맥스값으로 
			//경과 시간 비율만큼 보간
			//시작 + ( 맥스 - 시작 ) / ( 전체 시간 / 경과 시간 )
			case 1:
				{
					MemNowDelayTime += RealTime.deltaTime;
					if( MemNowDelayTime >= MemStartToMaxTime )
					{
						MemNowDelayTime = 0.0f;
						TweenState++;
					}
					else
					{
						// Dividing by (total/elapsed) is the same as multiplying by elapsed/total,
						// which is linear interpolation. For example, a start of 0, a max of 1.2,
						// a total of 0.2 and an elapsed of 0.05 give 0.3.
						float X = MemStartScale.x +
							( MemMaxScale.x - MemStartScale.x ) /
							( MemStartToMaxTime / MemNowDelayTime );
						
						float Y = MemStartScale.y +
							( MemMaxScale.y - MemStartScale.y ) /
							( MemStartToMaxTime / MemNowDelayTime );
						
						float Z = MemStartScale.z +
							( MemMaxScale.z - MemStartScale.z ) /
							( MemStartToMaxTime / MemNowDelayTime );
						
						MemObj.transform.localScale = 
							new Vector3( X, Y, Z );
					}
				}
				break;
			
			//3.그냥 대기 시간 까지만 멈췄다가
			case 2:
				{
					MemNowDelayTime += RealTime.deltaTime;
					
					if( MemNowDelayTime >= MemDelayTime )
					{
						MemNowDelayTime = 0.0f;
						
						TweenState++;
					}	
				}
				break;
			
			//4.최대값에서 끝값까지 스케일 보간
			//최대 + ( 목표 - 최대 ) / ( 전체 시간 / 경과 시간 )
			case 3:
				{
					MemNowDelayTime += RealTime.deltaTime;
					if( MemNowDelayTime >= MemMaxToEndTime )
					{
						MemNowDelayTime = 0.0f;
						
						TweenState++;

						// Snaps to the exact end scale so the last frame's overshoot or undershoot
						// does not remain. After this, state 4 matches no case and the tween
						// stops.
						MemObj.transform.localScale = new Vector3( MemEndScale.x, MemEndScale.y, MemEndScale.z );
					}
					else
					{
						float X = MemMaxScale.x +
							( MemEndScale.x - MemMaxScale.x) /
							( MemMaxToEndTime / MemNowDelayTime );

						float Y = MemMaxScale.y +
							( MemEndScale.y - MemMaxScale.y) /
							( MemMaxToEndTime / MemNowDelayTime );

						float Z = MemMaxScale.z +
							( MemEndScale.z - MemMaxScale.z) /
							( MemMaxToEndTime / MemNowDelayTime );

						MemObj.transform.localScale = 
							new Vector3( X, Y, Z );	
					}
				}
				break;
			}	
		}
	}
}

using System;
using UnityEngine;

public class CameraShakeEffects : MonoBehaviour
{	
	//camera control
	private const int HQ_MAX_SMOOTHNESS_FRAMES = 2;
	private const int LQ_MAX_SMOOTHNESS_FRAMES = 1;
	float timeCounter = 0;
	
	float shakeLength = 0;
	float shakeIntensity = 0;
	public int interpolationFrames = 1;
	
	bool shaking = false;
	
	
	public AnimationCurve shakeAmplitudeCurve;
	public AnimationCurve distanceAmplitudeCurve;

	private CameraFollow cam;
	private Vector3 target;
	private Vector3 tVel;

	void Start(){
		cam = gameObject.GetComponent<CameraFollow>();
	}

	public void HeavyCameraShake(float length){
		ShakeCameraByDistance(Vector3.zero,200,1,length);
	}
	public void MediumCameraShake(float length){
		ShakeCamera(0.75f,length);
	}
	
	public void LightCameraShake(float length){
		ShakeCamera(0.2f,length);	
	}
	
	/// <summary>
	/// Starting a shake resets the timer, so a new call replaces any shake still running instead of
	/// adding to it.
	/// </summary>
	public void ShakeCamera(float intensity, float length, bool vibrate=true){
		shaking = true;
		shakeIntensity = intensity;
		shakeLength = length;
		timeCounter = 0;
	}

	public void ShakeCameraByDistance(Vector3 source,float maxDistance,float intensity,float length){
		// Distance is taken as a fraction of maxDistance and clamped, e.g. 100 units with
		// maxDistance 200 gives 0.5, and anything beyond 200 gives 1.
		float perc = Mathf.Clamp01((transform.position-source).magnitude/maxDistance);
		ShakeCamera(intensity*distanceAmplitudeCurve.Evaluate(perc),length);
	}

	void Update(){
		if(shaking){
			timeCounter +=Time.deltaTime;
			// The curve is sampled by elapsed fraction of the shake, running from 0 to just past
			// 1.
			float ivty = shakeIntensity*shakeAmplitudeCurve.Evaluate(timeCounter/shakeLength);

			float smoothTime = Time.deltaTime*2;
			
			// Each frame aims at a new random point on a sphere of radius ivty; SmoothDamp, with
			// tVel carried between frames, eases the offset toward it over about two frames.
			target = Vector3.SmoothDamp(target,UnityEngine.Random.onUnitSphere*ivty,ref tVel,smoothTime);

			// The frame that passes shakeLength still applies its offset; the next frame zeroes
			// it.
			if(timeCounter>shakeLength)
				shaking = false;

			cam.shakeOffset = target;
		}else{
			cam.shakeOffset = Vector3.zero;
		}
	}
	
}

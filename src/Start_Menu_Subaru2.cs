using System;
using UnityEngine;

[System.Serializable]
public class Start_Menu_Subaru2 : MonoBehaviour
{
	public WheelCollider RealLeftWheel;
	public WheelCollider RealRightWheel;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public AudioClip RodesHitSound;
	public float CarVolume = 1f;
	private AudioSource RodesHitAudio;
	private Start_Menu_Subaru2 car;

	public virtual void Start()
	{
		{
			FrontLeftWheel.suspensionDistance = 0.16f;
		}
		{
			FrontRightWheel.suspensionDistance = 0.16f;
		}
		{
			RealLeftWheel.suspensionDistance = 0.16f;
		}
		{
			RealRightWheel.suspensionDistance = 0.16f;
		}
		float num = 1;
		float num2 = default(float);
		float num3 = default(float);
		float num4 = default(float);
		float num5 = default(float);
		float num6 = default(float);
		float num7 = default(float);
		int num8 = 38;
		JointSpring suspensionSpring = FrontLeftWheel.suspensionSpring;
		float num9 = suspensionSpring.spring = num8;
		JointSpring jointSpring2 = FrontLeftWheel.suspensionSpring = suspensionSpring;
		int num10 = 38;
		JointSpring suspensionSpring2 = FrontRightWheel.suspensionSpring;
		float num11 = suspensionSpring2.spring = num10;
		JointSpring jointSpring4 = FrontRightWheel.suspensionSpring = suspensionSpring2;
		int num12 = 42;
		JointSpring suspensionSpring3 = RealLeftWheel.suspensionSpring;
		float num13 = suspensionSpring3.spring = num12;
		JointSpring jointSpring6 = RealLeftWheel.suspensionSpring = suspensionSpring3;
		int num14 = 42;
		JointSpring suspensionSpring4 = RealRightWheel.suspensionSpring;
		float num15 = suspensionSpring4.spring = num14;
		JointSpring jointSpring8 = RealRightWheel.suspensionSpring = suspensionSpring4;
		float num16 = 0.63f;
		JointSpring suspensionSpring5 = FrontLeftWheel.suspensionSpring;
		float num17 = suspensionSpring5.damper = num16;
		JointSpring jointSpring10 = FrontLeftWheel.suspensionSpring = suspensionSpring5;
		float num18 = 0.63f;
		JointSpring suspensionSpring6 = FrontRightWheel.suspensionSpring;
		float num19 = suspensionSpring6.damper = num18;
		JointSpring jointSpring12 = FrontRightWheel.suspensionSpring = suspensionSpring6;
		float num20 = 0.66f;
		JointSpring suspensionSpring7 = RealLeftWheel.suspensionSpring;
		float num21 = suspensionSpring7.damper = num20;
		JointSpring jointSpring14 = RealLeftWheel.suspensionSpring = suspensionSpring7;
		float num22 = 0.66f;
		JointSpring suspensionSpring8 = RealRightWheel.suspensionSpring;
		float num23 = suspensionSpring8.damper = num22;
		JointSpring jointSpring16 = RealRightWheel.suspensionSpring = suspensionSpring8;
		float num24 = 0;
		JointSpring suspensionSpring9 = FrontLeftWheel.suspensionSpring;
		float num25 = suspensionSpring9.targetPosition = num24;
		JointSpring jointSpring18 = FrontLeftWheel.suspensionSpring = suspensionSpring9;
		float num26 = 0;
		JointSpring suspensionSpring10 = FrontRightWheel.suspensionSpring;
		float num27 = suspensionSpring10.targetPosition = num26;
		JointSpring jointSpring20 = FrontRightWheel.suspensionSpring = suspensionSpring10;
		float num28 = 0;
		JointSpring suspensionSpring11 = RealLeftWheel.suspensionSpring;
		float num29 = suspensionSpring11.targetPosition = num28;
		JointSpring jointSpring22 = RealLeftWheel.suspensionSpring = suspensionSpring11;
		float num30 = 0;
		JointSpring suspensionSpring12 = RealRightWheel.suspensionSpring;
		float num31 = suspensionSpring12.targetPosition = num30;
		JointSpring jointSpring24 = RealRightWheel.suspensionSpring = suspensionSpring12;
		{
			GetComponent<Rigidbody>().mass = 23;
		}
		{
			FrontLeftWheel.mass = 1f;
		}
		{
			FrontRightWheel.mass = 1f;
		}
		{
			RealLeftWheel.mass = 1f;
		}
		{
			RealRightWheel.mass = 1f;
		}
		num = 1.0f;
		num2 = 0.01f;
		num3 = 0.9f;
		num4 = 0.04f;
		num5 = 9000;
		num6 = 12.4f;
		num7 = 0.2f;
		float num36 = num;
		WheelFrictionCurve forwardFriction = FrontLeftWheel.forwardFriction;
		float num37 = forwardFriction.extremumSlip = num36;
		WheelFrictionCurve wheelFrictionCurve2 = FrontLeftWheel.forwardFriction = forwardFriction;
		float num38 = num2;
		WheelFrictionCurve forwardFriction2 = FrontLeftWheel.forwardFriction;
		float num39 = forwardFriction2.extremumValue = num38;
		WheelFrictionCurve wheelFrictionCurve4 = FrontLeftWheel.forwardFriction = forwardFriction2;
		float num40 = num3;
		WheelFrictionCurve forwardFriction3 = FrontLeftWheel.forwardFriction;
		float num41 = forwardFriction3.asymptoteSlip = num40;
		WheelFrictionCurve wheelFrictionCurve6 = FrontLeftWheel.forwardFriction = forwardFriction3;
		float num42 = num4;
		WheelFrictionCurve forwardFriction4 = FrontLeftWheel.forwardFriction;
		float num43 = forwardFriction4.asymptoteValue = num42;
		WheelFrictionCurve wheelFrictionCurve8 = FrontLeftWheel.forwardFriction = forwardFriction4;
		float num44 = num5 * num6;
		WheelFrictionCurve forwardFriction5 = FrontLeftWheel.forwardFriction;
		float num45 = forwardFriction5.stiffness = num44;
		WheelFrictionCurve wheelFrictionCurve10 = FrontLeftWheel.forwardFriction = forwardFriction5;
		float num46 = num;
		WheelFrictionCurve sidewaysFriction = FrontLeftWheel.sidewaysFriction;
		float num47 = sidewaysFriction.extremumSlip = num46;
		WheelFrictionCurve wheelFrictionCurve12 = FrontLeftWheel.sidewaysFriction = sidewaysFriction;
		float num48 = num2;
		WheelFrictionCurve sidewaysFriction2 = FrontLeftWheel.sidewaysFriction;
		float num49 = sidewaysFriction2.extremumValue = num48;
		WheelFrictionCurve wheelFrictionCurve14 = FrontLeftWheel.sidewaysFriction = sidewaysFriction2;
		float num50 = num3;
		WheelFrictionCurve sidewaysFriction3 = FrontLeftWheel.sidewaysFriction;
		float num51 = sidewaysFriction3.asymptoteSlip = num50;
		WheelFrictionCurve wheelFrictionCurve16 = FrontLeftWheel.sidewaysFriction = sidewaysFriction3;
		float num52 = num4;
		WheelFrictionCurve sidewaysFriction4 = FrontLeftWheel.sidewaysFriction;
		float num53 = sidewaysFriction4.asymptoteValue = num52;
		WheelFrictionCurve wheelFrictionCurve18 = FrontLeftWheel.sidewaysFriction = sidewaysFriction4;
		float num54 = num5 * num7;
		WheelFrictionCurve sidewaysFriction5 = FrontLeftWheel.sidewaysFriction;
		float num55 = sidewaysFriction5.stiffness = num54;
		WheelFrictionCurve wheelFrictionCurve20 = FrontLeftWheel.sidewaysFriction = sidewaysFriction5;
		float num56 = num;
		WheelFrictionCurve forwardFriction6 = FrontRightWheel.forwardFriction;
		float num57 = forwardFriction6.extremumSlip = num56;
		WheelFrictionCurve wheelFrictionCurve22 = FrontRightWheel.forwardFriction = forwardFriction6;
		float num58 = num2;
		WheelFrictionCurve forwardFriction7 = FrontRightWheel.forwardFriction;
		float num59 = forwardFriction7.extremumValue = num58;
		WheelFrictionCurve wheelFrictionCurve24 = FrontRightWheel.forwardFriction = forwardFriction7;
		float num60 = num3;
		WheelFrictionCurve forwardFriction8 = FrontRightWheel.forwardFriction;
		float num61 = forwardFriction8.asymptoteSlip = num60;
		WheelFrictionCurve wheelFrictionCurve26 = FrontRightWheel.forwardFriction = forwardFriction8;
		float num62 = num4;
		WheelFrictionCurve forwardFriction9 = FrontRightWheel.forwardFriction;
		float num63 = forwardFriction9.asymptoteValue = num62;
		WheelFrictionCurve wheelFrictionCurve28 = FrontRightWheel.forwardFriction = forwardFriction9;
		float num64 = num5 * num6;
		WheelFrictionCurve forwardFriction10 = FrontRightWheel.forwardFriction;
		float num65 = forwardFriction10.stiffness = num64;
		WheelFrictionCurve wheelFrictionCurve30 = FrontRightWheel.forwardFriction = forwardFriction10;
		float num66 = num;
		WheelFrictionCurve sidewaysFriction6 = FrontRightWheel.sidewaysFriction;
		float num67 = sidewaysFriction6.extremumSlip = num66;
		WheelFrictionCurve wheelFrictionCurve32 = FrontRightWheel.sidewaysFriction = sidewaysFriction6;
		float num68 = num2;
		WheelFrictionCurve sidewaysFriction7 = FrontRightWheel.sidewaysFriction;
		float num69 = sidewaysFriction7.extremumValue = num68;
		WheelFrictionCurve wheelFrictionCurve34 = FrontRightWheel.sidewaysFriction = sidewaysFriction7;
		float num70 = num3;
		WheelFrictionCurve sidewaysFriction8 = FrontRightWheel.sidewaysFriction;
		float num71 = sidewaysFriction8.asymptoteSlip = num70;
		WheelFrictionCurve wheelFrictionCurve36 = FrontRightWheel.sidewaysFriction = sidewaysFriction8;
		float num72 = num4;
		WheelFrictionCurve sidewaysFriction9 = FrontRightWheel.sidewaysFriction;
		float num73 = sidewaysFriction9.asymptoteValue = num72;
		WheelFrictionCurve wheelFrictionCurve38 = FrontRightWheel.sidewaysFriction = sidewaysFriction9;
		float num74 = num5 * num7;
		WheelFrictionCurve sidewaysFriction10 = FrontRightWheel.sidewaysFriction;
		float num75 = sidewaysFriction10.stiffness = num74;
		WheelFrictionCurve wheelFrictionCurve40 = FrontRightWheel.sidewaysFriction = sidewaysFriction10;
		float num76 = num;
		WheelFrictionCurve forwardFriction11 = RealLeftWheel.forwardFriction;
		float num77 = forwardFriction11.extremumSlip = num76;
		WheelFrictionCurve wheelFrictionCurve42 = RealLeftWheel.forwardFriction = forwardFriction11;
		float num78 = num2;
		WheelFrictionCurve forwardFriction12 = RealLeftWheel.forwardFriction;
		float num79 = forwardFriction12.extremumValue = num78;
		WheelFrictionCurve wheelFrictionCurve44 = RealLeftWheel.forwardFriction = forwardFriction12;
		float num80 = num3;
		WheelFrictionCurve forwardFriction13 = RealLeftWheel.forwardFriction;
		float num81 = forwardFriction13.asymptoteSlip = num80;
		WheelFrictionCurve wheelFrictionCurve46 = RealLeftWheel.forwardFriction = forwardFriction13;
		float num82 = num4;
		WheelFrictionCurve forwardFriction14 = RealLeftWheel.forwardFriction;
		float num83 = forwardFriction14.asymptoteValue = num82;
		WheelFrictionCurve wheelFrictionCurve48 = RealLeftWheel.forwardFriction = forwardFriction14;
		float num84 = num5 * num6;
		WheelFrictionCurve forwardFriction15 = RealLeftWheel.forwardFriction;
		float num85 = forwardFriction15.stiffness = num84;
		WheelFrictionCurve wheelFrictionCurve50 = RealLeftWheel.forwardFriction = forwardFriction15;
		float num86 = num;
		WheelFrictionCurve sidewaysFriction11 = RealLeftWheel.sidewaysFriction;
		float num87 = sidewaysFriction11.extremumSlip = num86;
		WheelFrictionCurve wheelFrictionCurve52 = RealLeftWheel.sidewaysFriction = sidewaysFriction11;
		float num88 = num2;
		WheelFrictionCurve sidewaysFriction12 = RealLeftWheel.sidewaysFriction;
		float num89 = sidewaysFriction12.extremumValue = num88;
		WheelFrictionCurve wheelFrictionCurve54 = RealLeftWheel.sidewaysFriction = sidewaysFriction12;
		float num90 = num3;
		WheelFrictionCurve sidewaysFriction13 = RealLeftWheel.sidewaysFriction;
		float num91 = sidewaysFriction13.asymptoteSlip = num90;
		WheelFrictionCurve wheelFrictionCurve56 = RealLeftWheel.sidewaysFriction = sidewaysFriction13;
		float num92 = num4;
		WheelFrictionCurve sidewaysFriction14 = RealLeftWheel.sidewaysFriction;
		float num93 = sidewaysFriction14.asymptoteValue = num92;
		WheelFrictionCurve wheelFrictionCurve58 = RealLeftWheel.sidewaysFriction = sidewaysFriction14;
		float num94 = num5 * num7;
		WheelFrictionCurve sidewaysFriction15 = RealLeftWheel.sidewaysFriction;
		float num95 = sidewaysFriction15.stiffness = num94;
		WheelFrictionCurve wheelFrictionCurve60 = RealLeftWheel.sidewaysFriction = sidewaysFriction15;
		float num96 = num;
		WheelFrictionCurve forwardFriction16 = RealRightWheel.forwardFriction;
		float num97 = forwardFriction16.extremumSlip = num96;
		WheelFrictionCurve wheelFrictionCurve62 = RealRightWheel.forwardFriction = forwardFriction16;
		float num98 = num2;
		WheelFrictionCurve forwardFriction17 = RealRightWheel.forwardFriction;
		float num99 = forwardFriction17.extremumValue = num98;
		WheelFrictionCurve wheelFrictionCurve64 = RealRightWheel.forwardFriction = forwardFriction17;
		float num100 = num3;
		WheelFrictionCurve forwardFriction18 = RealRightWheel.forwardFriction;
		float num101 = forwardFriction18.asymptoteSlip = num100;
		WheelFrictionCurve wheelFrictionCurve66 = RealRightWheel.forwardFriction = forwardFriction18;
		float num102 = num4;
		WheelFrictionCurve forwardFriction19 = RealRightWheel.forwardFriction;
		float num103 = forwardFriction19.asymptoteValue = num102;
		WheelFrictionCurve wheelFrictionCurve68 = RealRightWheel.forwardFriction = forwardFriction19;
		float num104 = num5 * num6;
		WheelFrictionCurve forwardFriction20 = RealRightWheel.forwardFriction;
		float num105 = forwardFriction20.stiffness = num104;
		WheelFrictionCurve wheelFrictionCurve70 = RealRightWheel.forwardFriction = forwardFriction20;
		float num106 = num;
		WheelFrictionCurve sidewaysFriction16 = RealRightWheel.sidewaysFriction;
		float num107 = sidewaysFriction16.extremumSlip = num106;
		WheelFrictionCurve wheelFrictionCurve72 = RealRightWheel.sidewaysFriction = sidewaysFriction16;
		float num108 = num2;
		WheelFrictionCurve sidewaysFriction17 = RealRightWheel.sidewaysFriction;
		float num109 = sidewaysFriction17.extremumValue = num108;
		WheelFrictionCurve wheelFrictionCurve74 = RealRightWheel.sidewaysFriction = sidewaysFriction17;
		float num110 = num3;
		WheelFrictionCurve sidewaysFriction18 = RealRightWheel.sidewaysFriction;
		float num111 = sidewaysFriction18.asymptoteSlip = num110;
		WheelFrictionCurve wheelFrictionCurve76 = RealRightWheel.sidewaysFriction = sidewaysFriction18;
		float num112 = num4;
		WheelFrictionCurve sidewaysFriction19 = RealRightWheel.sidewaysFriction;
		float num113 = sidewaysFriction19.asymptoteValue = num112;
		WheelFrictionCurve wheelFrictionCurve78 = RealRightWheel.sidewaysFriction = sidewaysFriction19;
		float num114 = num5 * num7;
		WheelFrictionCurve sidewaysFriction20 = RealRightWheel.sidewaysFriction;
		float num115 = sidewaysFriction20.stiffness = num114;
		WheelFrictionCurve wheelFrictionCurve80 = RealRightWheel.sidewaysFriction = sidewaysFriction20;
	}

	public virtual void Awake()
	{
		car = (Start_Menu_Subaru2)transform.GetComponent(typeof(Start_Menu_Subaru2));
		float num = CarVolume;
		{
			CarVolume = num * 0.4f;
		}
		Component component = gameObject.AddComponent(typeof(AudioSource));
		RodesHitAudio = (((component as AudioSource) != null) ? (component as AudioSource) : null);
		{
			RodesHitAudio.loop = false;
		}
		{
			RodesHitAudio.playOnAwake = false;
		}
		{
			RodesHitAudio.clip = RodesHitSound;
		}
		{
			RodesHitAudio.volume = CarVolume;
		}
	}

	public virtual void Update()
	{
		WheelHit wheelHit = default(WheelHit);
		if (JSelectMenu.PioJeepExo == 2 || JSelectMenu.PioJeepExo == 300)
		{
			JSelectMenu.EngineRPM = RealLeftWheel.rpm;
			if (JSelectMenu.CarGo == 1 && !(JSelectMenu.EngineRPM >= 50))
			{
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
				{
					RealLeftWheel.motorTorque = JSelectMenu.AllmotorTorque;
				}
				{
					FrontLeftWheel.motorTorque = JSelectMenu.AllmotorTorque;
				}
			}
			else
			{
				{
					RealLeftWheel.motorTorque = 0;
				}
				{
					FrontLeftWheel.motorTorque = 0;
				}
			}
			if (RealLeftWheel.GetGroundHit(out wheelHit))
			{
				double num = 0;
				float num2 = (float)(num = wheelHit.force);
				if (!(num <= 6000))
				{
					JSelectMenu.PoioCarsHit = 2;
				}
			}
			if (FrontLeftWheel.GetGroundHit(out wheelHit))
			{
				double num3 = 0;
				float num4 = (float)(num3 = wheelHit.force);
				if (!(num3 <= 6000))
				{
					JSelectMenu.PoioCarsHit = 2;
				}
			}
		}
		{
			GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -1, 0);
		}
	}

	public virtual void Main()
	{
	}
}

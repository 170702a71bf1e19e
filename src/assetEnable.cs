/*
 * Shows or hides the object the hero carries and shows its water particles; each field must be set
 * before its method is called.
 */
using UnityEngine;

public class assetEnable : MonoBehaviour {

	public GameObject Asset;
	public GameObject WaterParticles;

	public void EnableAsset()
	{
		Asset.SetActive (true);
	}

	public void DisAbleAsset()
	{
		Asset.SetActive (false);
	}

	public void WaterParticlesEnable()
	{
		WaterParticles.SetActive (true);
	}
}

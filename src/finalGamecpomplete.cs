/*
 * Runs the end-of-level sequences for a trigger zone. A collider tagged "Player" shows Button when
 * it enters the trigger and hides it when it leaves. Each public handler makes the selected hero
 * act, then uses Invoke to schedule later steps by method name. Most handlers stop gameplay.Timer
 * and chain three delayed stages: a reset that clears the hero's animation flags and destroys or
 * restores Asset, then EndEnimCall or EndEnimCallDog to switch to the ending animation, then
 * GameComplete to restore the controls and report the level finished. Other handlers activate
 * NextEnable and deactivate this object instead, handing control to the next stage.
 */
using UnityEngine;

public class finalGamecpomplete : MonoBehaviour {

	public GameObject Button;
	public GameObject Asset;
	public GameObject NextEnable;
	public GamePlay gameplay;
	/// <summary>
	/// Found by tag in Start, so EndEnimCall and GameComplete rely on Start having already run.
	/// </summary>
	private GameObject Sound;
	public GameObject EndEnim;
	public Transform position;
	public GameObject girl;
	public GameObject boy;
	public GameObject Mother;
	public GameObject DoorLevel4;


	void Start () {
		Sound = GameObject.FindWithTag("Sound");
	}
									 
	void OnTriggerExit(Collider other)
	{
		
		if (other.gameObject.tag == "Player")
		{
			Button.SetActive(false);
		}
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if (other.gameObject.tag == "Player")
		{
			Button.SetActive(true);
		}
	}
	/// <summary>
	/// Timeline: at 0.5 s Asset is destroyed and the hero flags are reset, at 2 s the ending
	/// animation starts, and at 5 s the level completes.
	/// </summary>
	public void ButtonClick()
	{
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doPullLeverCheck();
		gameplay.Timer = false;
		Button.SetActive(false);
		Invoke("DisAblePull",0.5f);
		Invoke("EndEnimCall",2f);
		Invoke("GameComplete",5f); 
	}
	public void FruitClick()
	{ 
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doPullLeverCheck();
		gameplay.Timer = false;
		Button.SetActive(false);
		Invoke("DisAblePullFruit",0.5f);
	}
	/// <summary>
	/// Hands over to NextEnable without completing the level, and gameplay.Timer is left running.
	/// </summary>
	public void Button1Click()
	{
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doPullLeverCheck();
		Button.SetActive(false);
		Invoke("DisAblePull",0.7f);
		NextEnable.SetActive (true);
		print ("yes..");
		gameObject.SetActive(false);
	}
	public void Button4Click()
	{
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doDance2True();
		// Sets animator layer 3 to full weight; Button2Click sets it back to 0.
		gameplay.SelectedCar.GetComponent<Animator>().SetLayerWeight(3,1);
		Button.SetActive(false);
		Invoke("DisAblePull",0.7f);
		NextEnable.SetActive (true);
		gameObject.SetActive(false);
	}
	 



	public void Button5Click()
	{
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doDance2True();
		gameplay.Timer = false;
		Button.SetActive(false);
		// EnablePull keeps Asset by reactivating it and calls DisAbleAsset on the hero, where
		// DisAblePull destroys Asset and calls EnableAsset.
		Invoke("EnablePull",0.7f);
		Invoke("EndEnimCall",2f);
		Invoke("GameComplete",5f); 
	}


	public void Button6Click()
	{
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doDance2True();
		gameplay.Timer = false;
		Button.SetActive(false);
		Invoke("DisAblePull",0.7f);
		Invoke("EndEnimCallDog",1.5f);
		// The 15 s delay leaves the dog ending much longer to play before GameComplete restores
		// the controls.
		Invoke("GameComplete",15f); 
	}


	public void Button7Click()
	{
		Button.SetActive(false);
		Asset.SetActive(false);
		gameplay.Timer = false;
		Invoke ("EndEnimCallDog",0.1f);
		Invoke("GameComplete",6f); 
	}

	public void Button8Click()
	{
		Button.SetActive(false);
		Asset.SetActive(false);
		gameplay.Timer = false;
		// No GameComplete is scheduled here; EnableButtonScren is called directly instead.
		gameplay.EnableButtonScren ();
		Invoke ("EndEnimCallDog",0.1f);
	}

	public void Button9Click()
	{
		Button.SetActive(false);
		Asset.SetActive(false);
		gameplay.Timer = false;
		Invoke ("EndEnimCallDog",0.1f);
		Invoke("GameComplete",5f); 
	}

	public void HandleObject()
	{
			gameplay.SelectedCar.GetComponent<HeroCtrl>().doPullLeverCheck();
			gameplay.Timer = false;
			Button.SetActive(false);
			// BusLevel waits a further 5 s before destroying Asset, so Asset goes at 5.5 s, after
			// EndEnimCall has run at 3 s.
			Invoke("BusLevel",0.5f);
			Invoke("EndEnimCall",3f);
			Invoke("GameComplete",15f); 
	}

	public void FireWashHandler()
	{
			gameplay.SelectedCar.GetComponent<HeroCtrl>().FireExtenguisher();
			gameplay.Timer = false;
			Button.SetActive(false);
			Invoke("WaterHandler",0.5f);
			Invoke("EndEnimCall",2f);
			Invoke("GameComplete",5f); 
	}

	public void WaterHandler()
	{
		Asset.SetActive(false);
		gameplay.SelectedCar.GetComponent<assetEnable>().WaterParticlesEnable();
	}





	public void EnablePull()
	{
		Asset.SetActive(true);
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doPullLeverCheckFalse();
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doDance2False();
		gameplay.SelectedCar.GetComponent<assetEnable>().DisAbleAsset();

	}

	public void Button2Click()
	{
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doPullLeverCheck();
		gameplay.SelectedCar.GetComponent<Animator>().SetLayerWeight(3,0);
		Button.SetActive(false);
		Invoke("EnablePull",0.7f);
		Invoke("EndEnimCall",2f);
		Invoke("GameComplete",10f); 

	}



	public void BusLevel()
	{  
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doPullLeverCheckFalse();
		AnimatorEnabler.Enabele = true;
		Invoke("DestroyAsset",5f);
	}


	void DestroyAsset()
	{
		Destroy(Asset);
	}

	public void DisAblePull()
	{
		Destroy(Asset);
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doPullLeverCheckFalse();
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doDance2False();
		gameplay.SelectedCar.GetComponent<assetEnable>().EnableAsset();
	}

	public void DisAblePullFruit()
	{
		Destroy(Asset);
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doPullLeverCheckFalse();
		gameplay.SelectedCar.GetComponent<HeroCtrl>().doDance2False();
		gameplay.SelectedCar.GetComponent<assetEnable>().EnableAsset();
		// Does the same reset as DisAblePull, then puts animator layer 3 back to full weight and
		// passes control to NextEnable.
		gameplay.SelectedCar.GetComponent<Animator>().SetLayerWeight(3,1);
		NextEnable.SetActive (true);
		gameObject.SetActive(false);
	}



	//End Animation Call
	public void EndEnimCall()
	{
 		Sound.GetComponent<AudioSource>().Play();
		gameplay.FightControl.SetActive(false);
		gameplay.Camera.SetActive(false);
		// Moves the hero onto the position marker so the ending animation plays from a fixed spot.
		gameplay.SelectedCar.transform.position = position.position;
		gameplay.SelectedCar.transform.rotation = position.rotation;
		EndEnim.SetActive(true);	
	}
	public void EndEnimCallDog()
	{
		gameplay.FightControl.SetActive(false);
		gameplay.Camera.SetActive(false);		
		// In the dog ending the hero is hidden instead of moved, and no sound is played.
		gameplay.SelectedCar.SetActive(false);	
		EndEnim.SetActive(true);	
	}
	public void GameComplete()
	{
		Sound.GetComponent<AudioSource>().Stop();
		// Turns back on what EndEnimCall and EndEnimCallDog turned off, except the hero, which
		// stays hidden after the dog ending.
		EndEnim.SetActive(false);
		gameplay.FightControl.SetActive(true);
		gameplay.Camera.SetActive(true);
		gameplay.LevelComplete();

	}

	public void Level2NewMethod()
	{
		girl.GetComponent<Animator>().SetBool ("idle",true);
		boy.GetComponent<Animator>().SetBool ("idle",true);
		Mother.GetComponent<Animator>().SetBool ("idle",true);
		Invoke("EndEnimCall",2f);
		Invoke("GameComplete",5f); 
	}
	public void Level4StartMethod()
	{
		DestroyAsset ();
		gameplay.SelectedCar.GetComponent<Animator>().SetLayerWeight(4,1);
		NextEnable.SetActive (true);
		gameObject.SetActive(false);
		// After 5 s, SetToDefaultLayer returns layer 4 to weight 0.
		Invoke("SetToDefaultLayer",5f);
	}
	public void Level4SEndMethod()
	{
		DoorLevel4.GetComponent <Animator>().enabled = true;
		Invoke("EndEnimCall",2f);
		Invoke("GameComplete",5f); 
	}
	public void SetToDefaultLayer()
	{
		gameplay.SelectedCar.GetComponent<Animator>().SetLayerWeight(4,0);
		// With no arguments, CancelInvoke drops every pending Invoke on this component, not just
		// the current one.
		CancelInvoke();


	}
	// Update is called once per frame
	void Update () {
	
	}

}

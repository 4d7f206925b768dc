using UnityEngine;
using UnityEngine.UI;

public class AnimationManager : MonoBehaviour {
	// Public variables
	public Animator animator;
	public Slider mySlider;

	// Quit the application on the back / escape key
	public void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) { 
			Application.Quit(); 
		} 	
	}

	// Jump to the animation frame given by the slider
	public void SetFrame() {
		// Get the value from the slider
		float sliderValue=mySlider.value;	

		//trigger the animation

		animator.Play("Take 001",-1,sliderValue);

	}
	/// <summary>
	/// Speed 0 freezes the clip on its current frame; Play resumes from there.
	/// </summary>
	public void Pause() { //pause the animation
		animator.speed = 0f;  //animation
	}

	public void Play() {
		animator.speed = 1f;
	}
	public void BackToMarkerScene(){
		// A scene named FindTarget must be included in the build.
		Application.LoadLevelAsync ("FindTarget");
	}
}

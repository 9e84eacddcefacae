/*
 * Fades this renderer's white material from opaque to clear, dropping alpha by 3 of 255 each frame
 * (85 frames), and loads scene "intro_ver0.1" once one second has passed since Start.
 */
using UnityEngine;

public class Logo_Intro : MonoBehaviour {

	float intro_Start = 1.0f;
	int color_Start = 255;
	
	// Use this for initialization
	void Start () {
		intro_Start += Time.timeSinceLevelLoad;
	}
	
	// Update is called once per frame
	void Update () {
	if(color_Start > 0)
	{
		color_Start -= 3;
	}
	renderer.material.color = hexColor(255.0f,255.0f,255.0f,color_Start);
	if(intro_Start < Time.timeSinceLevelLoad)
	{
		Application.LoadLevel("intro_ver0.1");
	}
}

	public Vector4 hexColor(float r, float g, float b, float a)
	{
		return new Vector4(r/255.0f, g/255.0f, b/255.0f , a/255.0f);
	}
}

// Unity's part for the sample scene: sets up the 1080 x 1920 portrait screen, creates the scene's
// object with SampleScene on it, calls Start, draws the first frame, then one frame for each tap
// given on the command line as x,y (from the top-left).
using Lorrotix.Platform;
using UnityEngine;

Screen.SetResolution(1080, 1920, true);
GameObject scene = new GameObject("SampleScene");
scene.AddComponent<SampleScene>();
scene.SendMessage("Start");
scene.SendMessage("OnGUI");

foreach (string click in args)
{
	string[] position = click.Split(',');
	GUI.Click(float.Parse(position[0]), float.Parse(position[1]));
	scene.SendMessage("OnGUI");
}

/*
 * Moves the camera with the arrow keys: 2 units along z for up/down and 4 along x for left/right.
 * A press moves at once and then waits 4 × ArrowDeathTime (0.8 s with the default) before holding
 * repeats. Each repeat then comes every ArrowDeathTime (0.2 s). Equals and Minus switch which of
 * layers 9 and 10 the camera renders.
 */
using UnityEngine;

public class KameraMovement : MonoBehaviour {
	float timeUntilNextScroll;
	public float ArrowDeathTime = 0.2f;
	bool allowScroll = true;

	void Update () {
		// The press frame sets allowScroll to false, so the held-key block below does not add a
		// second step in the same frame.
		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			gameObject.transform.position += new Vector3(0, 0, 2);
			timeUntilNextScroll = 4 * ArrowDeathTime;
			allowScroll = false;
		}
		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			gameObject.transform.position += new Vector3(0, 0, -2);
			timeUntilNextScroll = 4 * ArrowDeathTime;
			allowScroll = false;
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			gameObject.transform.position += new Vector3(-4, 0, 0);
			timeUntilNextScroll = 4 * ArrowDeathTime;
			allowScroll = false;
		}
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			gameObject.transform.position += new Vector3(4, 0, 0);
			timeUntilNextScroll = 4 * ArrowDeathTime;
			allowScroll = false;
		}
		if(allowScroll)
		{
			if(Input.GetKey(KeyCode.UpArrow))
			{
				gameObject.transform.position += new Vector3(0, 0, 2);
				timeUntilNextScroll = ArrowDeathTime;
				allowScroll = false;
			}
			if(Input.GetKey(KeyCode.DownArrow))
			{
				gameObject.transform.position += new Vector3(0, 0, -2);
				timeUntilNextScroll = ArrowDeathTime;
				allowScroll = false;
			}
			if(Input.GetKey(KeyCode.LeftArrow))
			{
				gameObject.transform.position += new Vector3(-4, 0, 0);
				timeUntilNextScroll = ArrowDeathTime;
				allowScroll = false;
			}
			if(Input.GetKey(KeyCode.RightArrow))
			{
				gameObject.transform.position += new Vector3(4, 0, 0);
				timeUntilNextScroll = ArrowDeathTime;
				allowScroll = false;
			}
		}
		// The timer runs down every frame. Once it reaches zero, the next held-key frame moves
		// again and restarts it.
		if(timeUntilNextScroll > 0)
		{
			timeUntilNextScroll -= Time.deltaTime;
		}
		if(timeUntilNextScroll <= 0)
		{
			allowScroll = true;
		}
		if(Input.GetKeyDown(KeyCode.Equals))
		{
			// Shows layer 10 and hides layer 9. Minus does the reverse, so one of them is visible
			// after either key.
			gameObject.camera.cullingMask |= (1 << 10);
			gameObject.camera.cullingMask &= ~(1 << 9);
		}
		if(Input.GetKeyDown(KeyCode.Minus))
		{
			gameObject.camera.cullingMask |= (1 << 9);
			gameObject.camera.cullingMask &= ~(1 << 10);
		}
	}
}

using UnityEngine;

/**Scales a game object up to a certain size along the x and y axis to create a tube. If the scale object game object contains a sound, it will begin playing when scaling starts */
public class ScaleObjectUP : MonoBehaviour {
	float startTime;
	float range;
	public float speed;
	public Vector3 endValue;
	private Vector3 start;
	private Vector3 tempEnd;
	private float y;
	public bool scaling;
	private AudioSource audioSource;
	private bool audio;
	public bool scaleOnStart;
	private bool scalingDown; //scaling to a flat plane
	private bool scalingX; //bool to determine expanding along the X axis
	private float intermediateY;
	public bool graph;
	public GameObject scatterPlot;
	public float intermediateYFactor=10;

	void Awake(){
		// Flat height used while x expands. For example, endValue.y 5 with factor 10 gives 0.5.
		intermediateY = endValue.y/intermediateYFactor;
		if (GetComponent<AudioSource> ()) {
			audioSource = GetComponent<AudioSource>();
			audio = true;
			// Kept muted until a scaling phase starts, so the sound begins with the scaling.
			audioSource.mute = true;
		} else{
			audio = false;
		}

		// Called from Awake, so the x phase is set up before the first Update.
		if (scaleOnStart) {
			scaleUP('x');
		}
	}

	void Update() // Lerp
	{
		if (scaling) {
			float distCovered = (Time.time - startTime) * speed; //Get the distance moved
			float fracJourney = distCovered / range; //Get the fraction of the distance travelled
			// Scaling down and the x phase both lerp towards tempEnd. Only the y phase targets
			// endValue.
			if(scalingDown){
				transform.localScale = Vector3.Lerp(start,tempEnd, fracJourney);//Lerp
			}else if(scalingX){
				transform.localScale = Vector3.Lerp(start,tempEnd, fracJourney);//Lerp

			}else{
				transform.localScale = Vector3.Lerp(start,endValue, fracJourney);//Lerp
			}
		}

		if (scalingDown) {
			if(transform.localScale == tempEnd){
				scaling=false;
			}
		} else {
			// Once x reaches its target, the y phase starts from intermediateY. Exact float
			// equality works because Lerp at fraction 1 returns the end value.
			if (transform.localScale.x == endValue.x) {
				if (transform.localScale.y != endValue.y) {
					scaleUP ('y');
					scalingX = false;
					return;
				}
			}

			if (transform.localScale == endValue) {
				scaling = false;
			}
		}
	}
	
	public void scaleUP(char axis)
	{
		// 'y' acts only while the x phase is running. Any character other than 'x' or 'y' does
		// nothing.
		if (axis == 'y' && scalingX) {
			start = new Vector3(transform.localScale.x, intermediateY, transform.localScale.z);
			transform.localScale = start;
			
			startTime = Time.time;
			range = Vector3.Distance(endValue, start);
			scaling = true;
			scalingDown = false;
			if(audio){
				audioSource.mute = false;
				audioSource.Play();
			}
		} else if (axis == 'x') {
			// The x phase always grows from zero width.
			start = new Vector3 (0, intermediateY, transform.localScale.z);
			tempEnd = new Vector3(endValue.x, intermediateY, transform.localScale.z);
			transform.localScale = start;
			startTime = Time.time;
			range = Vector3.Distance(tempEnd, start);
			scaling = true;
			scalingDown = false;
			scalingX = true;
			if(audio){
				audioSource.mute = false;
				audioSource.Play ();
			}
		}
	}


	
	public void scaleDown() //scale down y axis
	{
		// scatterPlot must be assigned whenever graph is set.
		if (graph) {
			scatterPlot.SetActive (false);
		}
		// Flattens y to 0 while keeping x and z.
		tempEnd = new Vector3 (transform.localScale.x, 0,transform.localScale.z);
		start = transform.localScale;
		startTime = Time.time;
		range = Vector3.Distance (start, tempEnd);
		scaling = true;
		scalingDown = true;

		TextMesh [] texts = GetComponentsInChildren<TextMesh> ();
		foreach (TextMesh t in texts) {
			// Child texts are set to a single space.
			t.text=" ";
		}

		if(audio){
			audioSource.mute = true;
		}
	}
}

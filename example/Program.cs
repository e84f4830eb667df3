// The start: one scene of the scripts, run through the player loop.
using UnityEngine;

// Builds one scene from the scripts, drives it for 200 frames with scripted axes, mouse and keys,
// logs the state it ends in, then loads a scene to see which objects survive. Engine state is
// static, and Reset clears objects and input and connects a single display, so it must run first
// and the host settings below only hold after it.
PlayerLoop.Reset();
Display.Connect(3);
Microphone.devices = new[] { "Built-in Microphone" };
Shader.Declare("Hidden/Post FX/Bloom");

// Each new object registers itself with the player loop. AddComponent first adds any
// RequireComponent type that is missing, which is where the warp object's MeshFilter comes from.
// It also fills null public string and array fields with empty ones.
T Add<T>(string name, Transform parent = null) where T : Component
{
	var go = new GameObject(name);
	go.transform.SetParent(parent);
	return go.AddComponent<T>();
}

var cam = Add<Camera>("Main Camera");
cam.orthographic = true;
cam.transform.localPosition = new Vector3(0f, 0f, -10f);
cam.gameObject.AddComponent<MarkerMouseMover>().cam = cam;
cam.gameObject.AddComponent<ActivateDisplays>();
cam.gameObject.AddComponent<DontDestroyOnLoad>();
var projector = Add<Spout.InvertCamera>("Projector").gameObject;
projector.AddComponent<OrthoOnAxis>().inputAxis = "Zoom";
var equirect = projector.AddComponent<CreateEquirect>();
equirect.cubemap = equirect.cubemap2 = new RenderTexture(1024, 1024, 24);
equirect.equirect = new RenderTexture(4096, 2048, 0);

var masks = Add<MaskManager>("Masks");
masks.changeAxis = "Next Mask";
masks.masks = new GameObject[2];
for (int i = 0; i < 2; i++)
{
	masks.masks[i] = Add<MoveOnAxis>("Mask", masks.transform).gameObject;
	// RotateOnAxis keeps its defaults: no modAxis gate, an empty cancelAxi array and speed 1 about
	// x, so Horizontal at 1 for 50 steps of 0.02 s turns each mask 1 degree.
	masks.masks[i].AddComponent<RotateOnAxis>();
	masks.masks[i].AddComponent<SpriteRenderer>();
}
Add<MatchRotation>("Follower").matchTarget = masks.masks[0];

var warp = Add<WarpMeshManager>("Warp Mesh");
// WarpMeshManager.Start stores these as rest vertices and puts each marker on the vertex of its
// index, so marker 0 starts at (-1, -1, 0).
warp.GetComponent<MeshFilter>().mesh.vertices = new[] { new Vector3(-1f, -1f, 0f), new Vector3(1f, -1f, 0f), new Vector3(0f, 1f, 0f) };
for (int i = 0; i < 3; i++)
{
	var marker = Add<MorphMarker>("Marker", warp.transform);
	marker.index = i;
	marker.gameObject.AddComponent<SphereCollider>().radius = 0.3f;
}

var screen = Add<MeshRenderer>("Screen");
screen.gameObject.AddComponent<SetTextureScale>().scale = 2f;
var scroll = screen.gameObject.AddComponent<ScrollOffset>();
scroll.scrollSpeed = 0.01f;
scroll.scrollX = true;
Add<SpriteRenderer>("Overlay").gameObject.AddComponent<SetOffset>().offset = 0.25f;
var webcam = Add<MeshRenderer>("Webcam").gameObject;
webcam.AddComponent<CaptureCamera>();
var toggle = Add<DisableObjectOnKey>("Toggle");
toggle.remote = webcam;
toggle.key = KeyCode.Space;
var wheel = Add<Rigidbody>("Wheel");
wheel.gameObject.AddComponent<ExampleWheelController>().acceleration = 1f;
Add<Mover>("Prop").movement = new Vector3(0.01f, 0f, 0f);

var tone = AudioClip.Create("Clicks", 88200, 1, 44100, false);
// A single 1 every 2048 samples gives 44 clicks over the two-second mono clip of 88200 samples at
// 44100 Hz.
for (int i = 0; i < 88200; i += 2048) tone.SetData(new[] { 1f }, i);
var speaker = Add<AudioQueue>("Speaker");
speaker.clips = new[] { tone, tone };
var dancer = Add<AnimateOnSpectrum>("Dancer").gameObject;
dancer.AddComponent<Animator>().clips = new[] { new AnimationClip { name = "Dance" } };
speaker.gameObject.AddComponent<AudioSpectrum>();
var puppet = Add<AnimateOnAxis>("Puppet");
puppet.animator = puppet.gameObject.AddComponent<Animator>();
puppet.animationName = puppet.controlAxis = "Nod";
Add<LinkMicrophone>("Microphone").source = Add<AudioSource>("Monitor");
using var factory = new UnityEngine.PostProcessing.MaterialFactory();
Debug.Log("post FX material: " + factory.Get("Hidden/Post FX/Bloom").name);

for (int frame = 0; frame < 200; frame++)
{
	Input.axes["Horizontal"] = frame < 50 ? 1f : 0f;
	Input.axes["Next Mask"] = frame == 60 ? 1f : 0f;
	Input.axes["Zoom"] = Input.axes["Nod"] = frame < 20 ? 1f : 0f;
	Input.axes["Mouse X"] = frame >= 10 && frame < 30 ? -1f : 0f;
	// Through the orthographic camera (size 5, aspect 16:9, at z = -10), this point gives world x
	// = -0.1125 * 5 * 1.78 = -1 and y = -0.2 * 5 = -1. A ray from it therefore meets marker 0's
	// 0.3 sphere, where Start placed it, at distance 9.7.
	Input.mousePosition = new Vector3(960f - 108f, 540f - 108f, 0f);
	Input.mouseButtons[0] = frame >= 5 && frame < 30;
	// Added keys stay held, but GetKeyDown sees Space only in this frame's step.
	if (frame == 100) Input.keys.Add(KeyCode.Space);
	if (frame == 150) Input.keys.Add(KeyCode.UpArrow);
	if (frame == 150) cam.gameObject.SendMessage("Activate");
	PlayerLoop.Step(0.02f);
}

Debug.Log($"mask 0 at {masks.masks[0].transform.position}; warp vertex 0 at {warp.GetComponent<MeshFilter>().mesh.vertices[0]}; screen offset {screen.material.GetTextureOffset("_MainTex").x:F2}; webcam {webcam.transform.localScale}, shown: {webcam.activeSelf}");
Debug.Log($"wheel at {wheel.angularVelocity.x:F0} rad/s; dancer at {dancer.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime:F2}; projector field of view {projector.GetComponent<Camera>().fieldOfView:F1}");
PlayerLoop.LoadScene();
Debug.Log("after a scene load the main camera is kept: " + (bool)cam);

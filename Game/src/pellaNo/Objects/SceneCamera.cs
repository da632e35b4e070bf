/*
 * Drives an orthographic scene camera kept inside the rectangle of a BoxCollider2D. Mouse or
 * first-touch drags scroll it with inertia, scripted pans and focus moves glide it to a target,
 * and zoom shrinks its orthographic size. Each frame, Update either handles input or advances a
 * running pan, then rounds the position to whole units. The fields touchStart, velocity,
 * isDragging and isPanning carry state between frames and through StartDrag, Drag and EndDrag.
 * Start fetches the Camera that the clamping and drag methods read.
 */
using UnityEngine;

using pellaNo.Manager;
using pellaNo.Utilities;

namespace pellaNo.Objects
{
public class SceneCamera : MonoBehaviour 
{
	#region Public
	public enum Alignments
	{
		UPPER_LEFT, MIDDLE_LEFT, LOWER_LEFT,
		UPPER_CENTER, MIDDLE_CENTER, LOWER_CENTER,
		UPPER_RIGHT, MIDDLE_RIGHT, LOWER_RIGHT
	}
	
	/// <summary>
	/// This is a per-axis distance in world units, compared in ExceedsDragThreshold.
	/// </summary>
	public int DragThreshold                       = 10;
	public BoxCollider2D sceneBounds;
	public bool constrainX                         = false;
	public bool constrainY                         = false;
	public bool isHudCamera                        = false;
	#endregion
	
	#region Private
	private Camera sceneCamera                     = new Camera();
	private Vector3 inputPosition                  = new Vector3();
	private readonly int maxZoom                   = 150;
	private float ClickZDepth                      = 1500.0f;
	private Vector3 panStart                       = Vector3.zero;
	private Vector3 panTarget                      = Vector3.zero;
	private Vector3 prefocusPosition               = Vector3.zero;
	private Vector3 touchStart                     = Vector3.zero;
	private Vector3 velocity                       = Vector3.zero;
	private float panTime                          = 0;
	private float panT                             = 0;
	private float zoomValue                        = 0;
	private bool isPanning                         = false;
	private bool isDragging                        = false;
	private bool isFocusing                        = false;
	private bool isAnimatingZoom                   = false;
	/// <summary>
	/// When no sceneBounds is set, Start replaces this with a 2x2x2 box at the origin.
	/// </summary>
	private Bounds cameraMovementBounds            = new Bounds();
	
	/// <summary>
	/// The orthographic size becomes half the box height, rounded, so the view is as tall as the
	/// box; e.g. a box 770 units high gives a size of 385.
	/// </summary>
	public void AttachToBounds(BoxCollider2D box)
	{
		if (isHudCamera)
		{
			return;
		}
		
		if (box)
		{
			cameraMovementBounds = box.bounds;
			
			// Update the camera size and keep it an even number to have perfect pixel quality
			sceneCamera.orthographicSize = cameraMovementBounds.extents.y;
			sceneCamera.orthographicSize = Mathf.RoundToInt(sceneCamera.orthographicSize);
		}
	}
	
	public void SetAlignment(Alignments alignment)
	{
		if (isHudCamera)
		{
			return;
		}
		
		// Sizes come from gtCameraManager.Main rather than this component's camera. Each case puts
		// the view flush against its edges; e.g. with bounds x from 0 to 2000 and a view 1024
		// wide, the left cases set x to 512.
		float cameraHeight = 2.0f * gtCameraManager.Main.orthographicSize;
		float cameraWidth = cameraHeight * gtCameraManager.Main.aspect;
		
		switch(alignment)
		{
		case Alignments.UPPER_LEFT:
			transform.position = new Vector3(cameraMovementBounds.min.x + cameraWidth / 2, 
			                                 cameraMovementBounds.max.y - cameraHeight / 2, 
			                                 transform.position.z);
			break;
		case Alignments.MIDDLE_LEFT:
			transform.position = new Vector3(cameraMovementBounds.min.x + cameraWidth / 2, 
			                                 cameraMovementBounds.center.y, 
			                                 transform.position.z);
			break;
		case Alignments.LOWER_LEFT:
			transform.position = new Vector3(cameraMovementBounds.min.x + cameraWidth / 2, 
			                                 cameraMovementBounds.min.y + cameraHeight / 2, 
			                                 transform.position.z);
			break;
		case Alignments.UPPER_CENTER:
			transform.position = new Vector3(cameraMovementBounds.center.x, 
			                                 cameraMovementBounds.max.y - cameraHeight / 2, 
			                                 transform.position.z);
			break;
		case Alignments.MIDDLE_CENTER:
			transform.position = new Vector3(cameraMovementBounds.center.x, 
			                                 cameraMovementBounds.center.y, 
			                                 transform.position.z);
			break;
		case Alignments.LOWER_CENTER:
			transform.position = new Vector3(cameraMovementBounds.center.x, 
			                                 cameraMovementBounds.min.y + cameraHeight / 2, 
			                                 transform.position.z);
			break;
		case Alignments.UPPER_RIGHT:
			transform.position = new Vector3(cameraMovementBounds.max.x - cameraWidth / 2, 
			                                 cameraMovementBounds.max.y - cameraHeight / 2, 
			                                 transform.position.z);
			break;
		case Alignments.MIDDLE_RIGHT:
			transform.position = new Vector3(cameraMovementBounds.max.x - cameraWidth / 2, 
			                                 cameraMovementBounds.center.y, 
			                                 transform.position.z);
			break;
		case Alignments.LOWER_RIGHT:
			transform.position = new Vector3(cameraMovementBounds.max.x - cameraWidth / 2, 
			                                 cameraMovementBounds.min.y + cameraHeight / 2, 
			                                 transform.position.z);
			break;
		}
	}
	
	/// <summary>
	/// Unless a focus move has set isAnimatingZoom, the target keeps the current z. The target is
	/// clamped now, and Update then eases toward it over panTime seconds.
	/// </summary>
	public void PanCameraTo(Vector3 panTarget, float panTime)
	{
		// Remove the z offset if we want to move in two dimensions
		if (!isAnimatingZoom) 
		{
			panTarget.z = transform.position.z;
		}
		
		KeepInBounds(ref panTarget);
		
		isPanning = true;
		panStart = transform.position;
		panT = 0;
		this.panTime = panTime;
		this.panTarget = panTarget;
	}
	
	/// <summary>
	/// Z is scaled from the pre-focus z; e.g. -1000 with a zScale of 0.5 gives -500. While already
	/// focused this returns false, so the saved position Unfocus returns to is not overwritten.
	/// </summary>
	public bool Focus(Vector3 xy, float zScale, float focusTime)
	{
		if (!isFocusing)
		{
			isFocusing = true;
			prefocusPosition = transform.position;
			
			Vector3 targetPos = new Vector3(xy.x, xy.y, prefocusPosition.z * zScale);
			
			isAnimatingZoom = true;
			PanCameraTo(targetPos, focusTime);
			isAnimatingZoom = false;
			return true;
		}
		
		return false;
	}
	
	public bool Unfocus(float focusTime)
	{
		if (isFocusing)
		{
			isAnimatingZoom = true;
			PanCameraTo(prefocusPosition, focusTime);
			isAnimatingZoom = false;
			isFocusing = false;
			return true;
		}
		
		return false;
	}
	
	public void SetZoom(float zoom)
	{
		zoomValue = zoom;
	}
	
	/// <summary>
	/// The sum is clamped to 0..150, whereas SetZoom stores any value unclamped.
	/// </summary>
	public void IncrementZoom(float zoom)
	{
		zoomValue += zoom;
		
		if (zoomValue < 0.0f)
		{
			zoomValue = 0.0f;
		}
		
		if (zoomValue > maxZoom)
		{
			zoomValue = maxZoom;
		}
	}
	
	public float GetZoom()
	{
		return zoomValue;
	}
	
	public void UpdateCamera()
	{
		
	}
	
	public void ResetCameraSettings()
	{
		
	}
	
	/// <summary>
	/// Locking stops drags from passing the threshold or moving the camera, but scripted pans still
	/// move it.
	/// </summary>
	public void SetCameraLocked(bool isLocked)
	{
		constrainX = isLocked;
		constrainY = isLocked;
	}
	#endregion
	
	#region MonoBehaviour Methods
	void Awake()
	{
		WELBEREXGameManager.Instance.SceneCamera = this;
		
		// Disable scene camera AudioListener
		AudioListener listener = GetComponent<AudioListener>();
		if (listener != null)
		{
			listener.enabled = false;
		}
	}
	
	public void Start()
	{
		sceneCamera = gameObject.GetComponent<Camera>();
		
		if (sceneBounds)
		{
			AttachToBounds(sceneBounds);
			Vector3 camPos = transform.position;
			KeepInBounds(ref camPos);
			transform.position = camPos;
		}
		
		// Create default movement bounds
		if (!sceneBounds)
		{
			cameraMovementBounds = new Bounds(Vector3.zero, 
			                                  new Vector3(2.0f, 2.0f, 2.0f));
			
			if (gtGameManager.currentLocation.SceneName != "start_screen")
			{
				gtLogger.LogWarning("objects", "Unable to set scene bounds. Attach a BoxCollider2D to " + gameObject.name);
			}
		}
	}
	
	public void Update()
	{
		if (isHudCamera)
		{
			return;
		}
		
		// Adjust camera size based on zoom
		sceneCamera.orthographicSize = cameraMovementBounds.extents.y - zoomValue;
		sceneCamera.orthographicSize = Mathf.RoundToInt(sceneCamera.orthographicSize);
		
		// Don't allow dragging if the camera is zoomed; a pan still runs to its end
		if ((zoomValue != 0 && !isPanning) || isHudCamera)
		{
			// Returning here also skips the rounding at the end of the method.
			return;
		}
		
		// Input is read only when nothing holds exclusive touch and no pan runs. Otherwise the
		// else branch advances the pan, or clears the drag state so no inertia carries on.
		if (!gtEventManager.HasExclusiveTouch() && !isPanning)
		{
			if (Application.platform != RuntimePlatform.IPhonePlayer &&
			    Application.platform != RuntimePlatform.Android && 
			    Application.platform != RuntimePlatform.BlackBerryPlayer && 
			    Application.platform != RuntimePlatform.WP8Player)
			{
				// Mouse Input
				inputPosition = Input.mousePosition;
				inputPosition.z = ClickZDepth;
				
				if (Input.GetMouseButtonDown(gtEventManager.kMouseLeftClick))
				{
					StartDrag(inputPosition);
					return;
				}
				else if (Input.GetMouseButton(gtEventManager.kMouseLeftClick))
				{
					Drag(inputPosition);
					return;
				}
				else if (Input.GetMouseButtonUp(gtEventManager.kMouseLeftClick))
				{
					EndDrag(inputPosition);
					return;
				}
			}
			else
			{
				// Touch Input (only look at touch 0)
				if (Input.touchCount > 0)
				{
					Touch t = Input.GetTouch(0);
					inputPosition = t.position;
					inputPosition.z = ClickZDepth;
					if (t.phase == TouchPhase.Began)
					{
						StartDrag(inputPosition);
					}
					else if (t.phase == TouchPhase.Moved)
					{
						Drag(inputPosition);
					}
					else if (t.phase == TouchPhase.Ended)
					{
						EndDrag(inputPosition);
					}
					// Any active touch returns here, even a stationary one, so inertia only runs
					// after the finger lifts.
					return;
				}
			}
			
			// The leftover drag velocity decays toward zero by a step of four times the frame
			// time, and each step is clamped to the bounds.
			if (velocity != Vector3.zero)
			{
				velocity = Vector3.Slerp(velocity, Vector3.zero, Time.deltaTime * 4);
				
				// keep over scrolling in limits
				KeepInBoundsMovement(ref velocity);
				
				transform.position += velocity;
			}
		}
		else
		{
			if (isPanning)
			{
				if (panT < panTime)
				{
					panT += Time.deltaTime;
					// panT / panTime runs from 0 to 1 and is eased before lerping; once panT
					// reaches panTime the camera snaps to the target.
					float p = gtMath.EaseInEaseOut(panT / panTime);
					
					transform.position = Vector3.Lerp(panStart, panTarget, p);
				}
				else
				{
					isPanning = false;
					transform.position = panTarget;
					// Resetting touchStart and velocity keeps a drag or inertia from resuming with
					// values from before the pan.
					touchStart = sceneCamera.ScreenToWorldPoint(Input.mousePosition);
					velocity = Vector3.zero;
					if (WELBEREXTutorialManager.Instance.IsPanningToPrivomex())
						WELBEREXTutorialManager.Instance.PanFromPrivomex();
				}
			}
			else
			{
				touchStart = sceneCamera.ScreenToWorldPoint(Input.mousePosition);
				velocity = Vector3.zero;
			}
		}
		
		// Round position to integer position values to make pixel perfect
		transform.position = new Vector3(Mathf.RoundToInt(transform.position.x), 
		                                 Mathf.RoundToInt(transform.position.y), 
		                                 Mathf.RoundToInt(transform.position.z));
	}
	#endregion
	
	#region Private
	/// <summary>
	/// A new press clears velocity, so it stops any inertia; dragging begins only in Drag once the
	/// threshold is passed.
	/// </summary>
	private void StartDrag(Vector3 position)
	{
		touchStart = sceneCamera.ScreenToWorldPoint(position);
		velocity = Vector3.zero;
		isDragging = false;
	}
	
	/// <summary>
	/// touchStart stays fixed while the camera moves by posDiff. With an orthographic camera, the
	/// world point under the pointer therefore stays the same, and each posDiff measures only the
	/// motion since the last frame.
	/// </summary>
	private void Drag(Vector3 position)
	{
		Vector3 tp = sceneCamera.ScreenToWorldPoint(position);
		Vector3 posDiff = touchStart - tp;
		
		if (isDragging)
		{
			KeepInBoundsMovement(ref posDiff);
			transform.position += posDiff;
			velocity = posDiff;
		}
		else if (ExceedsDragThreshold(posDiff))
		{
			// Re-anchoring at the current point keeps the camera from jumping by the threshold
			// distance when the drag starts.
			isDragging = true;
			touchStart = sceneCamera.ScreenToWorldPoint(position);
		}
	}
	
	/// <summary>
	/// A press released before passing the threshold changes nothing. Otherwise the last delta is
	/// applied, and the larger of it and the current velocity is kept for inertia.
	/// </summary>
	private void EndDrag(Vector3 position)
	{
		if (!isDragging) 
		{
			return;
		}
		
		Vector3 tp = sceneCamera.ScreenToWorldPoint(position);
		Vector3 posDiff = touchStart - tp;
		KeepInBoundsMovement(ref posDiff);
		transform.position += posDiff;
		
		if (posDiff.magnitude > velocity.magnitude)
		{
			velocity = posDiff;
		}
		
		WELBEREXTutorialManager.Instance.OnCameraMove();
	}
	
	/// <summary>
	/// Clamps a delta so the view's edges stay inside the bounds; a locked axis, or a view at least
	/// as large as the bounds, gets no movement. E.g. with max.x 1000, a view 400 wide, x 750 and
	/// movement.x 100, 750+200+100 exceeds 1000, so movement.x becomes 50.
	/// </summary>
	private void KeepInBoundsMovement(ref Vector3 movement)
	{
		float cameraHeight = 2.0f * sceneCamera.orthographicSize;
		float cameraWidth = cameraHeight * sceneCamera.aspect;
		
		if (constrainX || cameraWidth >= cameraMovementBounds.size.x)
		{
			movement.x = 0;
		}
		else if (transform.position.x + cameraWidth / 2 + movement.x > cameraMovementBounds.max.x)
		{
			movement.x = cameraMovementBounds.max.x - (transform.position.x + cameraWidth / 2);
		}
		else if (transform.position.x - cameraWidth / 2 + movement.x < cameraMovementBounds.min.x)
		{
			movement.x = cameraMovementBounds.min.x - (transform.position.x - cameraWidth / 2);
		}
		
		if (constrainY || cameraHeight >= cameraMovementBounds.size.y)
		{
			movement.y = 0;
		}
		else if (transform.position.y + cameraHeight / 2 + movement.y > cameraMovementBounds.max.y)
		{
			movement.y = cameraMovementBounds.max.y - (transform.position.y + cameraHeight / 2);
		}
		else if (transform.position.y - cameraHeight / 2 + movement.y < cameraMovementBounds.min.y)
		{
			movement.y = cameraMovementBounds.min.y - (transform.position.y - cameraHeight / 2);
		}
	}
	
	/// <summary>
	/// Clamps an absolute position rather than a delta and ignores the constrain flags. A view
	/// larger than the bounds is pinned to the min edge; e.g. with bounds x from -100 to 100 and a
	/// view 80 wide, pos.x 90 becomes 60.
	/// </summary>
	private void KeepInBounds(ref Vector3 pos)
	{
		float cameraHeight = 2.0f * sceneCamera.orthographicSize;
		float cameraWidth = cameraHeight * sceneCamera.aspect;
		
		// X bounds
		if (cameraWidth > cameraMovementBounds.size.x)
		{
			gtLogger.LogWarning("Screen width is larger than scene!");
			pos.x = cameraMovementBounds.min.x + cameraWidth / 2;
		}
		else if (pos.x + cameraWidth / 2 > cameraMovementBounds.max.x)
		{
			pos.x = cameraMovementBounds.max.x - cameraWidth / 2;
		}
		else if (pos.x - cameraWidth / 2 < cameraMovementBounds.min.x)
		{
			pos.x = cameraMovementBounds.min.x + cameraWidth / 2;
		}
		
		// Y Bounds
		if (cameraHeight > cameraMovementBounds.size.y)
		{
			gtLogger.LogWarning("Screen height is larger than scene!");
			pos.y = cameraMovementBounds.min.y + cameraHeight / 2;
		}
		else if (pos.y + cameraHeight / 2 > cameraMovementBounds.max.y)
		{
			pos.y = cameraMovementBounds.max.y - cameraHeight / 2;
		}
		else if (pos.y - cameraHeight / 2 < cameraMovementBounds.min.y)
		{
			pos.y = cameraMovementBounds.min.y + cameraHeight / 2;
		}
	}
	
	/// <summary>
	/// Locked axes never count; e.g. with DragThreshold 10, a move of (12, 3) passes on x alone.
	/// </summary>
	private bool ExceedsDragThreshold(Vector3 movement)
	{
		return (!constrainX && Mathf.Abs(movement.x) >= DragThreshold) || 
			(!constrainY && Mathf.Abs(movement.y) >= DragThreshold);
	}
	#endregion
}
}

/*
 * Moves a tappable reward through the scene in local coordinates. Initialize picks a random launch
 * velocity, and Update applies per-frame gravity, side-wall and floor bounces, then a small sine
 * hover once the reward has settled on the floor. A button click or an expired lifetime calls
 * Trigger, which runs the OnTriggered hook, plays triggerSound and deactivates the object. Scene
 * width and height are read from the current location's bounds in Initialize, so the motion
 * depends on Initialize running first.
 */
using UnityEngine;
using AppProtos;
using pellaNo.Manager;
using pellaNo.Objects;

namespace pellaNo.Rendering
{
    [RequireComponent(typeof(UIButton))]
    public class RewardObject : MonoBehaviour
    {
        private GameObject triggerAnimationInstance;

        private int rewardValue;
        private AwardableEnum rewardType;
        private float rewardLifeTime;

        private bool isFlying;
        private bool isTriggered;
        private bool isDead;

        public AudioClip triggerSound;

        public string source = string.Empty;
        public string sourceType = "game";
        
        private float sceneWidth;
        private float sceneHeight;
        
        public int Value { get { return rewardValue; } }
        public AwardableEnum RewardType { get { return rewardType; } }
        public bool IsTriggered { get { return isTriggered; } }
        public bool IsDead { get { return isDead; } }

        private Vector2 currentPosition = Vector2.zero;
        private Vector2 velocity = Vector2.zero;

        //Launch and bounce settings
        private float     rewardBounceHeight = 0.35f;

        //Hover settings
        private float     hoverHeight = 0.0045f;
        /// <summary>
        /// Hover cycle length in seconds; the phase advances by 2π every hoverFrequency seconds.
        /// </summary>
        private float     hoverFrequency = 2f;

        // The maximum launch velocity for this reward
        public Vector2 maxLaunchSpeed = new Vector2(60, 125);
        public float gravity = 10f;
        /// <summary>
        /// Seconds before an untouched reward triggers itself. Initialize randomises it by up to
        /// one second either way, so 16 becomes a value from 15 to 17.
        /// </summary>
        public float lifeTime = 16.0f;
        private UIButton button;

        #region Unity Methods
        public void Update()
        {
            if (gtGameManager.currentLocation == null)
            {
                gtLogger.LogWarning("rendering", "Game manager's current location is null!");
                return;
            }

            // Deal with the triggered state
            if (isTriggered)
            {
                if (triggerAnimationInstance.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 0.999f)
                {
                    Destroy(triggerAnimationInstance);
                    Destroy(gameObject);
                }
                return;
            }
            
            // Counts from the first Update, so flight time counts toward lifeTime even though the
            // lifetime is only checked in Hover.
            rewardLifeTime += Time.deltaTime;

            if (isFlying)
            {
                // kill the launch velocity if it's close to 0
                if (velocity.y > 0 && velocity.y < gravity)
                {
                    // Gravity is subtracted once per frame. With gravity 10 and a launch y of 125,
                    // y goes 115, 105, …, 15, 5, then 0 on the next frame because 5 is below
                    // gravity, then -10 as the fall starts.
                    velocity.y = 0.0f;
                } 
                else 
                {
                    // apply simple gravity
                    velocity.y -= gravity;
                }

                // apply current velocity
                currentPosition += velocity * Time.deltaTime;

                // When the velocity hits 0, apply a gentle hover
                if (velocity.y == 0 && velocity.x == 0)
                {
                    // Flight ends only when both velocity components are zero and y is at the
                    // floor. Example: a floor bounce from -15 gives 8.25, which is below gravity.
                    // The next frame zeroes it, and with x already 0 the position stays on the
                    // floor, so the reward stops flying and starts hovering.
                    if (Mathf.Approximately(currentPosition.y, -sceneHeight * rewardBounceHeight))
                    {
                        isFlying = false;
                    }
                }
                else
                {
                    KeepWithinBounds();
                    // Side walls are checked before the floor each frame.
                    BounceCheck();
                }
            }
            else
            {
                Hover();
            }
            
            // apply final position
            transform.localPosition = currentPosition;
        }
        #endregion
        
        #region Public Methods

        public void Initialize(int _amount, AwardableEnum _rewardType)
        {
            if (gtGameManager.currentLocation == null)
            {
                gtLogger.LogWarning("rendering", "Game manager's current location is null!");
                return;
            }

            rewardType = _rewardType;
            rewardValue = _amount;
            
            // Set up the initial launch state
            this.currentPosition = transform.localPosition;
            this.isFlying = true;
            sceneWidth  = gtGameManager.currentLocation.GetBounds().size.x;
            sceneHeight = gtGameManager.currentLocation.GetBounds().size.y;

            this.lifeTime = UnityEngine.Random.Range(this.lifeTime - 1.0f, this.lifeTime + 1.0f);

            this.button = this.GetComponent<UIButton>();

            // A button click triggers the reward through OnTouchUp with no event.
            EventDelegate.Add(this.button.onClick, new EventDelegate(() => this.OnTouchUp(null)));

            
            // Rewards spawned in the lower third are launched up harder, at 2–3 times
            // maxLaunchSpeed.y. The x range spans -maxLaunchSpeed.x to maxLaunchSpeed.x, as for
            // other rewards.
            if (currentPosition.y < -sceneHeight * 0.33f)
            {
                velocity.x = gtHelpers.Random_NextInt(-1 * (int)maxLaunchSpeed.x, (int)maxLaunchSpeed.x);
                velocity.y = gtHelpers.Random_NextInt( (int)maxLaunchSpeed.y * 2, (int)maxLaunchSpeed.y * 3);
            } 
            else 
            {
                velocity.x = gtHelpers.Random_NextInt(-1 * (int)maxLaunchSpeed.x, (int)maxLaunchSpeed.x);
                velocity.y = gtHelpers.Random_NextInt( (int)maxLaunchSpeed.y / 2, (int)maxLaunchSpeed.y);
            }
        }
        
        public void OnTouchUp(gtEvent pEvent)
        {
            Trigger();
        }

        public void Trigger()
        {
            // Once the reward has triggered, later calls from a click or from the lifetime do
            // nothing.
            if (isTriggered) 
            {
                return;
            }

            this.OnTriggered();

            gtStaticComponent<AudioManager>.Instance.Play(triggerSound, Vector3.zero, AudioResource.MusicType.UI, false);

            isTriggered = true;

            // Deactivating the object hides it and stops its Update from running.
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Hook for subclasses, called once before the sound plays and the object is deactivated.
        /// </summary>
        protected virtual void OnTriggered()
        {
            return;
        }
        #endregion
        
        private void KeepWithinBounds()
        {
            //Bounce off left bound
            if(currentPosition.x < -sceneWidth * 0.43f)
            {
                // The side walls sit at 43% of scene width on either side of centre. The position
                // is clamped to the wall and the x velocity reversed.
                currentPosition.x = -sceneWidth * 0.43f;
                velocity.x *= -1;
            }
            //Bounce off right bound
            else if(currentPosition.x > sceneWidth * 0.43f)
            {
                currentPosition.x = sceneWidth * 0.43f;
                velocity.x *= -1;
            }
        }
        
        private void BounceCheck()
        {
            //Bounce off floor
            if(currentPosition.y < -sceneHeight * rewardBounceHeight && velocity.y < 0)
            {
                currentPosition.y = -sceneHeight * rewardBounceHeight;
                // Each floor hit sends the reward back up at 55% of its speed, so -100 becomes 55.
                // Horizontal speed then drops toward zero by 30 per bounce, or by 50 once the
                // rebound is weaker than gravity, and never crosses zero.
                velocity.y *= -0.55f;
                
                if(Mathf.Abs(velocity.y) < gravity)
                {
                    if(velocity.x > 0)
                        velocity.x = Mathf.Max(velocity.x - 50, 0);
                    else if(velocity.x < 0)
                        velocity.x = Mathf.Min(velocity.x + 50, 0);
                    
                }
                else
                {
                    
                    if(velocity.x > 0)
                        velocity.x = Mathf.Max(velocity.x - 30, 0);
                    else if(velocity.x < 0)
                        velocity.x = Mathf.Min(velocity.x + 30, 0);
                }
            }
        }

        private void Hover()
        {
            // After landing, velocity.y is reused as the hover phase in radians, wrapped to 0..2π.
            // The height is sin(phase) × 0.0045 scene heights around the floor line at -0.35 scene
            // heights.
            velocity.y = Mathf.Repeat(velocity.y + (Time.deltaTime * 2.0f * Mathf.PI) / hoverFrequency, 2f * Mathf.PI);
            currentPosition.y = ((Mathf.Sin((float)velocity.y) * hoverHeight) - this.rewardBounceHeight)
                                * sceneHeight;

            if (this.rewardLifeTime >= this.lifeTime)
            {
                this.Trigger();
                return;
            }
        }
    }
}

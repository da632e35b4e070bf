/*
 * Runs one tween on an IGtTweenable. The constructor records the start time and snapshots the
 * object's colour, alpha, position, scale and dimensions as start values. Builder calls then
 * choose the properties, end values, easing, effect and callbacks. Each frame the owner calls
 * HandleTween with the current time: it turns elapsed time into progress, eases and shapes it,
 * writes each listed property, and fires progress callbacks. Finish snaps the listed properties to
 * their end values and fires Complete through the same callback slot that EarlyTermination uses.
 */
using System.Collections.Generic;
using UnityEngine;
using pellaNo.Utilities;

/*===========================================================================

CLASS		:	gtTweenObject
DESCRIPTION	:	A game object to manage tweened values for a piece of GUI.
				Allows the GUI to transition between variables, such as colour,
				alpha, etc.

============================================================================*/
namespace pellaNo
{
    /// <summary>
    /// Holds the start and end values for one tweened element and applies them each frame from
    /// elapsed time, easing and effect. Builder methods return this for chaining.
    /// </summary>
    public class gtTweenObject
    {
        /// <summary>
        /// Receives the EarlyTermination and Complete events, with UserData set to the object given
        /// to WithCallback.
        /// </summary>
        public delegate void TweenCallbackFunction(gtTweenEvent pEvent);

        /// <summary>
        /// Returns true when the tween should end, either because the target is gone or because
        /// progress reached ProgressCap. The Equals(null) test catches Unity objects that have been
        /// destroyed but are still referenced.
        /// </summary>
        public bool HandleTween(double currentTime)
        {
            if (tweenedObject == null || tweenedObject.Equals(null))
            {
                // Returning here fires neither EarlyTermination nor Complete, so the owner gets no
                // callback for a tween dropped this way.
                gtLogger.LogError("pellaNo", "Trying to tween a null object!");
                return true;
            }

            float pProgress		= 0;
            // currentTime must come from the same clock that Setup read the start time from;
            // UseFixedUpdateTime tells which one.
            double startTime	= tweenStartTime;
            double duration		= Duration;

            // A start time in the future holds progress at 0. Zero duration yields infinity or NaN
            // from the division.
            if(startTime > currentTime)
            {
                pProgress = 0;
            }
            else
            {
                // Example: start 1000, end 1500 (duration 500), currentTime 1250 gives 0.5. At
                // 1750 it gives 1.5, which Linear then clamps to 1.
                pProgress = (float)((currentTime - startTime) / duration);
            }
			
            // The easing result is clamped to 0..1 in each listed style except Cubic. An unlisted
            // style also leaves the value as computed.
            switch (progressStyle)
            {
                case gtTweener.EProgressStyle.Linear:
                    pProgress = Mathf.Clamp(pProgress, 0.0f, 1.0f);
                    break;
                case gtTweener.EProgressStyle.EaseIn:
                    pProgress = Mathf.Clamp( gtMath.EaseIn(pProgress), 0.0f, 1.0f);
                    break;
                case gtTweener.EProgressStyle.EaseOut:
                    pProgress = Mathf.Clamp( gtMath.EaseOut(pProgress), 0.0f, 1.0f);
                    break;
                case gtTweener.EProgressStyle.EaseInOut:
                    pProgress = Mathf.Clamp( gtMath.EaseInEaseOut(pProgress), 0.0f, 1.0f);
                    break;
                // Cubic leaves progress unclamped, so it can run past 1 until the final clamp to
                // ±2.
                case gtTweener.EProgressStyle.Cubic:
                    break;
            }

            // The effect is None from Setup and matches no case, so progress then passes through
            // unchanged.
            switch (effect)
            {
                // With linear progress 0.25 the value is sin 90° = 1, and at 0.75 it is -1.
                // Negative values place properties beyond their start value, on the side away from
                // the end value.
                case gtTweener.EEffectType.Sine:
                    // Full sine wave over the tween: it rises to 1 at the midpoint of the sine,
                    // returns to 0, goes to -1, and ends back at 0. The factor converts degrees to
                    // radians.
                    pProgress = Mathf.Sin( pProgress * 360.0f * 0.017453289f);
                    break;
                // Example: progress 0.5 gives sin 90° = 1, the end value, and progress 1 gives sin
                // 180°, about 0.
                case gtTweener.EEffectType.HalfSine:
                    // Half sine goes 0 to 1 to 0, so the element returns to its start at the end.
                    pProgress = Mathf.Sin( pProgress * 180.0f * 0.017453289f);
                    break;
                // Example: progress 0.75 gives (1 − 0.75) × 2 = 0.5.
                case gtTweener.EEffectType.UpDown:
                    // Triangle wave: 0 to 1 at the halfway point, then back to 0.
                    if (pProgress <= 0.5f)
                        pProgress = pProgress * 2.0f;
                    else
                        pProgress = (1.0f - pProgress) * 2.0f;
                    break;
                // Piecewise quadratic bounce. Each segment peaks at its offset value. Example:
                // progress 0.5 gives 7.5625 × (0.5 − 6/11)² + 0.75, about 0.766.
                case gtTweener.EEffectType.Bounce:
                    float fOffset;
                    // The segment bounds are 4/11 ≈ 0.364, 8/11 ≈ 0.727 and 10/11 ≈ 0.909. Each
                    // later segment starts and ends at 1 and dips to its offset in the middle.
                    if (pProgress < (4 / 11.0f))
                    {
                        // 7.5625 is (11/4)², so at progress 4/11 this segment reaches exactly 1.
                        fOffset = 0;
                    }
                    else if (pProgress < (8 / 11.0f))
                    {
                        // At both edges the shifted value is ±2/11, giving 0.25 + 0.75 = 1. The
                        // lowest point, 0.75, is at 6/11.
                        pProgress -= (6 / 11.0f);
                        fOffset = 3 / 4.0f;
                    }
                    else if (pProgress < (10 / 11.0f))
                    {
                        // At both edges the shifted value is ±1/11, giving 0.0625 + 0.9375 = 1.
                        // The lowest point, 15/16, is at 9/11.
                        pProgress -= (9 / 11.0f);
                        fOffset = 15 / 16.0f;
                    }
                    else
                    {
                        // At progress 1 the shifted value is 1/22, giving 0.015625 + 63/64 = 1, so
                        // the bounce ends on the end value.
                        pProgress -= (21 / 22.0f);
                        fOffset = 63 / 64.0f;
                    }

                    pProgress = 7.5625f * pProgress * pProgress + fOffset;
                    break;

            }

            // Values outside 0..1 extrapolate past the start and end values. The clamp keeps Cubic
            // and overshoot bounded.
            pProgress = Mathf.Clamp(pProgress, -2.0f, 2.0f);
            // The field keeps this value for the Progress getter and for Call. A later Colour
            // entry reclamps only the local, so progress callbacks see the value from before that
            // clamp.
            progress = pProgress;
			
            // Types are applied in the order the builder calls added them.
            for (int i=0; i<tweenTypeList.Count; ++i)
            {
                // Re-read for each type so that X and Y, applied in turn, keep each other's
                // result.
                Vector3 pLocalPos = tweenedObject.LocalPosition;

                // The loop bound keeps i in range, so the Count sentinel never reaches this
                // switch.
                switch (GetTypeAt(i))
                {
                    // Example: initialX 10, finalX 30 and progress 0.5 give 20. A Sine value of -1
                    // gives -10.
                    case gtTweener.ETweenType.X:
                        float fX = initialX;
                        float fFX = finalX;
                        float fDiff = fFX - fX;
                        float fTX = fX + (fDiff * pProgress);
                        Vector3 posX = new Vector3(fTX, pLocalPos.y, pLocalPos.z);
                        tweenedObject.LocalPosition = posX;
                        break;
                    // Same interpolation as X on the y axis. The re-read x and z are kept.
                    case gtTweener.ETweenType.Y:
                        float fY = initialY;
                        float fFY = finalY;
                        float fDiffY = fFY - fY;
                        Vector3 posY = new Vector3(pLocalPos.x, fY + (fDiffY * pProgress), pLocalPos.z);
                        tweenedObject.LocalPosition = posY;
                        break;
                    // Curved ignores the start and end position values. It builds a whole new
                    // position with z at 0, so it overwrites any X or Y applied earlier in the
                    // same pass.
                    case gtTweener.ETweenType.Curved:
                        float fInput;
                        // A back tween feeds 1 − progress, so the object travels the curve from
                        // its far end toward its start.
                        if (curvedTweenBack)
                            fInput = 1.0f - pProgress;
                        else
                            fInput = pProgress;

                        float fCurveNum = fInput;
                        float fInverter;
                        // The inverter only flips the x term around curvedTweenXOffset; y is not
                        // mirrored.
                        if (curvedTweenInverted)
                            fInverter = -1.0f;
                        else
                            fInverter = 1;

                        // The curve's vertical spacing is based on the base rect's height plus 4.
                        // A higher objectIndex travels further.
                        float fYOffset = curvedTweenBaseRect.yMax + 4;

                        // Despite the name, the input is eased rather than passed through a sine,
                        // so the vertical travel starts and ends slowly.
                        float fSinInput = gtMath.EaseInEaseOut(fCurveNum);

                        // Example with the obsolete overload's rect (yMax 65): fYOffset is 69, so
                        // index 0 at full eased input gives 69, and index 1 gives 138.
                        float fTargetYOffset = fYOffset * (curvedTweenObjectIndex + 1) * fSinInput;
                        // Holds the same value as fTargetYOffset. This copy drives the sine term
                        // in x, while the other drives y.
                        float fSinMover = fYOffset * (curvedTweenObjectIndex + 1) * fSinInput;

                        Vector3 posC = new Vector3();
                        // Mathf.Sin takes radians. Example with the obsolete defaults (width 410,
                        // bubble 450) and a mover of 0: sin(0.4) × 50 ≈ 19.5, so x ≈ xOffset +
                        // (450 − 19.5 − 410) ≈ xOffset + 20.5, negated when inverted.
                        posC.x = curvedTweenXOffset + (((curvedTweenBubbleWidth - Mathf.Sin((fSinMover + 40) / 100) * 50) * 1) - (curvedTweenBaseRect.xMax - curvedTweenBaseRect.xMin)) * fInverter;
                        // y falls as the eased input grows, moving the object down by up to
                        // fTargetYOffset.
                        posC.y = curvedTweenYOffset - fTargetYOffset + 3;

                        tweenedObject.LocalPosition = posC;
                        break;
                    // The interpolated value is only passed to OnFadeTween; what it changes is up
                    // to the object. The start value comes from TweenFade, not from Setup.
                    case gtTweener.ETweenType.Fade:
                        float fFadeInitial	= initialFade;
                        float fFadeFinal	= finalFade;
                        float fFadeDiff		= fFadeFinal - fFadeInitial;

                        tweenedObject.OnFadeTween(fFadeInitial + (fFadeDiff * pProgress));
                        break;
                    // Alpha is written to the object and also handed to OnChildAlphaTween together
                    // with the current progress.
                    case gtTweener.ETweenType.Alpha:
                        float fAlphaInitial	= initialAlpha;
                        float fAlphaFinal	= finalAlpha;
                        float fAlphaDiff	= fAlphaFinal - fAlphaInitial;
                        float fTAlpha		= fAlphaInitial + (fAlphaDiff * pProgress);

                        tweenedObject.Alpha = fTAlpha;
                        tweenedObject.OnChildAlphaTween(fTAlpha, pProgress);
                        break;
                    // Read, modify, write back: only x of the scale changes, and y and z keep
                    // their current values.
                    case gtTweener.ETweenType.ScaleX:
                        float fScaleXInitial	= initialScaleX;
                        float fScaleXFinal		= finalScaleX;
                        float fScaleXDiff		= fScaleXFinal - fScaleXInitial;
                        Vector3 localScaleX		= tweenedObject.LocalScale;

                        localScaleX.x			= fScaleXInitial + (fScaleXDiff * pProgress);

                        tweenedObject.LocalScale = localScaleX;
                        break;
                    case gtTweener.ETweenType.ScaleY:
                        float fScaleYInitial	= initialScaleY;
                        float fScaleYFinal		= finalScaleY;
                        float fScaleYDiff		= fScaleYFinal - fScaleYInitial;
                        Vector3 localScaleY		= tweenedObject.LocalScale;

                        localScaleY.y			= fScaleYInitial + (fScaleYDiff * pProgress);

                        tweenedObject.LocalScale = localScaleY;
                        break;
                    // initialDims and finalDims are Vector3; only x and y are used for the 2D
                    // dimensions.
                    case gtTweener.ETweenType.Dims:
                        float fInX				= initialDims.x;
                        float fInY				= initialDims.y;
                        float fFiX				= finalDims.x;
                        float fFiY				= finalDims.y;
                        float fDiffV_X			= fFiX - fInX;
                        float fDiffV_Y			= fFiY - fInY;
						
                        (tweenedObject).Dimensions = new Vector2(fInX+(fDiffV_X*pProgress), fInY+(fDiffV_Y*pProgress));
                        break;
                    // Custom changes no property; such a tween acts only through its callbacks.
                    case gtTweener.ETweenType.Custom:
                        break;
                    // Unity's Color.Lerp also clamps its t to 0..1. The start colour is the one
                    // captured in Setup.
                    case gtTweener.ETweenType.Colour:
                        // Also reassigns pProgress. Types that follow in the list, and the
                        // ProgressCap test, see the clamped value.
                        pProgress = Mathf.Clamp(pProgress, 0.0f, 1.0f);
                        Color finalColor	= Color.Lerp(initialColour, finalColour, pProgress);
						
                        (tweenedObject).Colour = finalColor;
                        break;
                }
            }

            // Progress callbacks fire every frame once their threshold is reached, not only once.
            // The callback's result is only passed back to it as UserData.
            Call(ETweenEvent_Type.Progress);

            // progressCap is set to 2 and the value is clamped to ±2, so this only ends when
            // progress is exactly 2. Otherwise the tween is ended by its owner, outside
            // HandleTween.
            if (pProgress >= ProgressCap)
            {
                // This event goes through the WithCallback callback. Complete is only sent by
                // Finish.
                Call(ETweenEvent_Type.EarlyTermination);
                return true;
            }
			
            // False means the tween keeps running and should be called again next frame.
            return false;
        }

        /// <summary>
        /// Snaps every tweened property to its end value and fires Complete. For HalfSine and
        /// UpDown the end values are first reset to the start values, so the element finishes where
        /// it began.
        /// </summary>
        public void Finish()
        {
            // Returns before Complete, so no callback fires in this case.
            if (tweenedObject == null)
            {
                gtLogger.LogError("pellaNo", "ERROR / TODO: This would have crashed. Put a breakpoint here and find out why.");
                return;
            }

            // Curved is not handled below, so it keeps whatever position the last HandleTween gave
            // it.
            if (effect == gtTweener.EEffectType.HalfSine || effect == gtTweener.EEffectType.UpDown)
            {
                finalAlpha		= initialAlpha;
                finalColour		= initialColour;
                finalDims		= initialDims;
                finalFade		= initialFade;
                finalScaleX		= initialScaleX;
                finalScaleY		= initialScaleY;
                finalX			= initialX;
                finalY			= initialY;
            }

            // Same pass over the added types as HandleTween, but each end value is written
            // directly with no progress or easing.
            for (int i = 0; i < tweenTypeList.Count; ++i)
            {
                Vector3 pLocalPos = tweenedObject.LocalPosition;

                switch (GetTypeAt(i))
                {
                    case gtTweener.ETweenType.X:
                        tweenedObject.LocalPosition = new Vector3(finalX, pLocalPos.y, pLocalPos.z);
                        break;
                    case gtTweener.ETweenType.Y:
                        tweenedObject.LocalPosition = new Vector3(pLocalPos.x, finalY, pLocalPos.z);
                        break;
                    case gtTweener.ETweenType.Fade:
                        tweenedObject.OnFadeTween(finalFade);
                        break;
                    case gtTweener.ETweenType.Alpha:
                        // Unlike HandleTween, this does not call OnChildAlphaTween, so only the
                        // object's own alpha is set to the end value.
                        tweenedObject.Alpha = finalAlpha;
                        break;
                    case gtTweener.ETweenType.ScaleX:
                        tweenedObject.LocalScale = new Vector3(finalScaleX, tweenedObject.LocalScale.y, tweenedObject.LocalScale.z);
                        break;
                    case gtTweener.ETweenType.ScaleY:
                        tweenedObject.LocalScale = new Vector3(tweenedObject.LocalScale.x, finalScaleY, tweenedObject.LocalScale.z);
                        break;
                    case gtTweener.ETweenType.Dims:
                        (tweenedObject).Dimensions = (Vector2)finalDims;
                        break;
                    case gtTweener.ETweenType.Custom:
                        break;
                    case gtTweener.ETweenType.Colour:
                        (tweenedObject).Colour = finalColour;
                        break;
                }
            }

            // Fired after all values are set, so the callback sees the final state, with UserData
            // from WithCallback.
            Call(ETweenEvent_Type.Complete);
        }

        /// <summary>
        /// In the same units as the durationMS given to the constructor, because Setup adds it to
        /// the start time.
        /// </summary>
        public double Duration { get { return tweenEndTime - tweenStartTime; } }
        /// <summary>
        /// Checks the GameObject through Unity's == operator, so a destroyed object also counts as
        /// dead.
        /// </summary>
        public bool IsDeadTween()
        {
            return tweenedObject == null || tweenedObject.gameObject == null;
        }

        public GameObject GetGameObject()
        {
            if (tweenedObject != null)
                return tweenedObject.gameObject;
            else
                return null;
        }

        /// <summary>
        /// Same lookup and sentinel as GetTypeAt.
        /// </summary>
        public gtTweener.ETweenType this[int index]
        {
            get { return GetTypeAt(index); }
        }

        /// <summary>
        /// Indexes past the end return Count as a sentinel instead of throwing.
        /// </summary>
        public gtTweener.ETweenType GetTypeAt(int index)
        {
            if (index >= tweenTypeList.Count)
            {
                return gtTweener.ETweenType.Count;
            }

            return tweenTypeList[index];
        }

        /// <summary>
        /// May be replaced at any time; HandleTween reads it anew on each call.
        /// </summary>
        public gtTweenObject SetProgressStyle(gtTweener.EProgressStyle progressStyle)
        {
            this.progressStyle = progressStyle;
            return this;
        }

        public gtTweenObject SetEffect(gtTweener.EEffectType effect)
        {
            this.effect = effect;
            return this;
        }

        /// <summary>
        /// Each type can be added once; later calls are ignored, so they do not replace the first
        /// target. The single-argument overloads keep the start value captured in Setup.
        /// </summary>
        public gtTweenObject TweenX(float finalX)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.X))
                return this;

            this.finalX = finalX;

            tweenTypeList.Add(gtTweener.ETweenType.X);
            return this;
        }

        /// <summary>
        /// Overrides the start x captured in Setup; useful when the object should jump to a given
        /// start.
        /// </summary>
        public gtTweenObject TweenX(float finalX, float initX)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.X))
                return this;

            this.finalX		= finalX;
            initialX		= initX;

            tweenTypeList.Add(gtTweener.ETweenType.X);
            return this;
        }

        public gtTweenObject TweenY(float finalY)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.Y))
                return this;

            this.finalY = finalY;

            tweenTypeList.Add(gtTweener.ETweenType.Y);
            return this;
        }

        public gtTweenObject TweenY(float finalY, float initY)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.Y))
                return this;

            this.finalY		= finalY;
            initialY		= initY;

            tweenTypeList.Add(gtTweener.ETweenType.Y);
            return this;
        }

        /// <summary>
        /// Forwards a fixed 410 × 65 rect and a bubble width of 450.
        /// </summary>
        [System.Obsolete("This function for curve tween doesn't take into account that object will not always be the same size.")]
        public gtTweenObject TweenCurved(int index, float xOffset, float yOffset, bool backTween = false, bool inverted = false)
        {
            return TweenCurved(index, xOffset, yOffset, new Rect(0f, 0f, 410f, 65f), 450f, backTween, inverted);
        }

        /// <summary>
        /// Stores the curve parameters HandleTween uses. Later calls are ignored like the other
        /// builders.
        /// </summary>
        public gtTweenObject TweenCurved(int index, float xOffset, float yOffset, Rect objectRect, float bubbleWidth, bool backTween, bool inverted)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.Curved))
                return this;

            curvedTweenObjectIndex	= index;
            curvedTweenBack			= backTween;
            curvedTweenInverted		= inverted;
            curvedTweenXOffset		= xOffset;
            curvedTweenYOffset		= yOffset;
            curvedTweenBaseRect		= objectRect;
            curvedTweenBubbleWidth	= bubbleWidth;

            tweenTypeList.Add(gtTweener.ETweenType.Curved);
            return this;
        }

        /// <summary>
        /// No start value is taken here; the start colour is the one captured in Setup.
        /// </summary>
        public gtTweenObject TweenColour(Color finalColour)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.Colour))
                return this;

            this.finalColour = finalColour;
            tweenTypeList.Add(gtTweener.ETweenType.Colour);

            return this;
        }

        /// <summary>
        /// Unlike the other builders, this one writes to the object at once, so tweenedObject must
        /// be set.
        /// </summary>
        public gtTweenObject TweenAlpha(float finalAlpha, float initAlpha)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.Alpha))
                return this;

            initialAlpha		= initAlpha;
            this.finalAlpha		= finalAlpha;

            tweenTypeList.Add(gtTweener.ETweenType.Alpha);

            // Applies the start alpha immediately, so nothing shows at the old alpha before the
            // first update.
            tweenedObject.Alpha = initialAlpha;

            return this;
        }

        public gtTweenObject TweenAlpha(float finalAlpha)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.Alpha))
                return this;

            this.finalAlpha = finalAlpha;

            tweenTypeList.Add(gtTweener.ETweenType.Alpha);
            return this;
        }

        public gtTweenObject TweenScaleX(float finalScaleX)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.ScaleX))
                return this;

            this.finalScaleX = finalScaleX;

            tweenTypeList.Add(gtTweener.ETweenType.ScaleX);
            return this;
        }

        public gtTweenObject TweenScaleY(float finalScaleY)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.ScaleY))
                return this;

            this.finalScaleY = finalScaleY;

            tweenTypeList.Add(gtTweener.ETweenType.ScaleY);
            return this;
        }

        /// <summary>
        /// Setup does not capture a fade value, so without a second argument the fade starts at 0.
        /// </summary>
        public gtTweenObject TweenFade(float finalFade, float initialFade = 0)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.Fade))
                return this;

            this.finalFade		= finalFade;
            this.initialFade	= initialFade;

            tweenTypeList.Add(gtTweener.ETweenType.Fade);
            return this;
        }

        /// <summary>
        /// Only x and y are set; z of finalDims stays at its default 0.
        /// </summary>
        public gtTweenObject TweenDimensions(Vector2 finalDims)
        {
            if (tweenTypeList.Contains(gtTweener.ETweenType.Dims))
                return this;

            this.finalDims.x = finalDims.x;
            this.finalDims.y = finalDims.y;

            tweenTypeList.Add(gtTweener.ETweenType.Dims);

            return this;
        }

        /// <summary>
        /// One slot only: a second call replaces the earlier callback and its data.
        /// </summary>
        public gtTweenObject WithCallback(TweenCallbackFunction tweenCb, object userData = null)
        {
            tweenCallback	= tweenCb;
            callbackData	= userData;

            return this;
        }

        /// <summary>
        /// Each call adds entries rather than replacing them. Example: thresholds 0.5 and 1 add two
        /// entries; at progress 0.75 only the 0.5 entry fires. The given userData is kept on each
        /// entry.
        /// </summary>
        public gtTweenObject WithProgressCallback(ProgressCallback tweenCb, object userData, params float[] progressList)
        {
            if (progressEventList == null)
                progressEventList = new List<SProgressTweenEvent>();

            // With no thresholds, the callback runs from progress 0, which is every frame.
            if (progressList.Length == 0)
            {
                SProgressTweenEvent tempObject	= new SProgressTweenEvent();
                tempObject.progressAmount		= 0;
                tempObject.pUserData			= userData;
                tempObject.progressCustomCb		= tweenCb;

                progressEventList.Add(tempObject);
            }
            else
            {
                for (int i = 0; i < progressList.Length; ++i)
                {
                    SProgressTweenEvent tempObject	= new SProgressTweenEvent();
                    tempObject.progressAmount		= progressList[i];
                    tempObject.pUserData			= userData;
                    tempObject.progressCustomCb		= tweenCb;

                    progressEventList.Add(tempObject);
                }
            }
            return this;
        }

        /// <summary>
        /// Reports which clock Setup took the start time from.
        /// </summary>
        public bool UseFixedUpdateTime { get { return useFixedUpdateTime; } }
        /// <summary>
        /// HandleTween overwrites this on every call, so a value set from outside lasts only until
        /// the next frame.
        /// </summary>
        public float Progress { get { return progress; } set { progress = value; } }
        public double EndTime { get { return tweenEndTime; } }

        /// <summary>
        /// One progress threshold and its callback.
        /// </summary>
        public class SProgressTweenEvent {
            public ProgressCallback progressCustomCb;
            public object pUserData;
            public float progressAmount;

            /// <summary>
            /// Holds the callback's last return value, false before the first call, and is passed
            /// back to it as UserData.
            /// </summary>
            public bool wasCalled;
        }

        /// <summary>
        /// The returned bool is stored in the entry's wasCalled.
        /// </summary>
        public delegate bool ProgressCallback(gtTweenEvent pEvent);

        /// <summary>
        /// Setup reads the object's values at once, so gameObject must be non-null here.
        /// </summary>
        public gtTweenObject(IGtTweenable gameObject, double durationMS, bool useFixedTime)
        {
            tweenedObject = gameObject;
            Setup(durationMS, useFixedTime);
        }

        public gtTweener.EEffectType TweenEffect { get { return effect; } }
        public gtTweener.EProgressStyle TweenProgressStyle { get { return progressStyle; } }

        public IGtTweenable SceneObject { get { return tweenedObject; } }
        /// <summary>
        /// Fixed at 2 by Setup, with no setter.
        /// </summary>
        public float ProgressCap { get { return progressCap; } }

        public int TweenTypesCount { get { return tweenTypeList.Count; } }

        /// <summary>
        /// The start values are captured from the object at construction. Later changes before the
        /// tween runs are not picked up.
        /// </summary>
        private void Setup(double durationMS, bool useFixedTime)
        {
            useFixedUpdateTime		= useFixedTime;
            // The game time is read first and replaced by the fixed time when requested, so the
            // start matches the chosen clock.
            tweenStartTime			= gtTimer.CurrentGameTime;
			
            if (useFixedTime)
			{
                tweenStartTime		= gtTimer.CurrentFixedGameTime;
			}

            // The end time is stored rather than the duration; Duration derives the duration from
            // it.
            tweenEndTime			= tweenStartTime + durationMS;
            tweenTypeList			= new List<gtTweener.ETweenType>();
            effect					= gtTweener.EEffectType.None;
            // Together with the final clamp to ±2, this value decides when HandleTween ends a
            // tween on its own.
            progressCap				= 2f;
            progress				= 0;

            // These snapshots are the start values for every builder call that takes only an end
            // value.
            initialColour			= tweenedObject.Colour;
            initialAlpha			= tweenedObject.Alpha;
            initialX				= tweenedObject.LocalPosition.x;
            initialY				= tweenedObject.LocalPosition.y;
            initialScaleX			= tweenedObject.LocalScale.x;
            initialScaleY			= tweenedObject.LocalScale.y;
            // Stored as a Vector3 with z 0 to match finalDims.
            initialDims				= new Vector3(tweenedObject.Dimensions.x, tweenedObject.Dimensions.y, 0.0f);
        }

        /// <summary>
        /// Progress events go to the threshold list; every other event type goes to the single
        /// WithCallback callback.
        /// </summary>
        private void Call(ETweenEvent_Type eventType)
        {
            if (eventType == ETweenEvent_Type.Progress)
            {
                if (progressEventList != null && progressEventList.Count > 0)
                {
                    // Walks the list in reverse and makes no removals, so every entry whose
                    // threshold has been reached is called on each pass.
                    for (int i = progressEventList.Count-1; i >= 0 ; --i)
                    {
                        // Compares the stored progress field, which is clamped to ±2 but not
                        // reclamped by Colour.
                        if (progress >= progressEventList[i].progressAmount)
                        {
                            // The event carries the progress field and the tweened object's
                            // GameObject.
                            gtTweenEvent pEvent	= new gtTweenEvent(eventType, tweenedObject.gameObject, progress);
                            pEvent.UserData		= progressEventList[i].wasCalled;
							
                            progressEventList[i].wasCalled = progressEventList[i].progressCustomCb(pEvent);
                        }
                    }
                }
            }
            else
            {
                // Without WithCallback, Complete and EarlyTermination are silently skipped.
                if (tweenCallback != null)
                {
                    gtTweenEvent pEvent = new gtTweenEvent(eventType, tweenedObject.gameObject, progress);
                    pEvent.UserData		= callbackData;

                    tweenCallback(pEvent);
                }
            }
        }

        /// <summary>
        /// Walks the whole child hierarchy depth first and sets the alpha of each child material
        /// that has a _Color property, keeping its RGB.
        /// </summary>
        private void TweenChildAlpha(Transform parent, float alphaAmount)
        {
            for (int j = 0; j < parent.childCount; ++j)
            {
                Transform child	= parent.GetChild(j) as Transform;
                Color color		= child.GetComponent<Renderer>().material.color;
				
                if (child.GetComponent<Renderer>().material.HasProperty("_Color")) {
                    child.GetComponent<Renderer>().material.color = new Color(color.r, color.g, color.b, alphaAmount);
                }

                // Recurses after handling the child, so grandchildren get the same alpha.
                TweenChildAlpha(child, alphaAmount);
            }
        }

        /// <summary>
        /// The order of this list sets the order in which HandleTween and Finish apply properties.
        /// </summary>
        private List<gtTweener.ETweenType>			tweenTypeList;
        /// <summary>
        /// Created on the first WithProgressCallback call; null until then, which Call checks.
        /// </summary>
        private List<SProgressTweenEvent>			progressEventList;
        private object								callbackData;
        private TweenCallbackFunction				tweenCallback;
        private IGtTweenable						tweenedObject;
        private gtTweener.EProgressStyle			progressStyle;
        private gtTweener.EEffectType				effect;
        private double								tweenStartTime;
        private double								tweenEndTime;
        private float								initialAlpha;
        private float								finalAlpha;
        private float								initialFade;
        private float								finalFade;
        private float								initialX;
        private float								finalX;
        private float								initialY;
        private float								finalY;
        private float								initialScaleX;
        private float								finalScaleX;
        private float								initialScaleY;
        private float								finalScaleY;
        private int									curvedTweenObjectIndex;
        private bool								curvedTweenInverted;
        private bool								curvedTweenBack;
        private float								curvedTweenXOffset;
        private float								curvedTweenYOffset;
        private Rect								curvedTweenBaseRect;
        private float								curvedTweenBubbleWidth;
        private float								progressCap;
        /// <summary>
        /// Overwritten in Setup; the zero default only matters before Setup runs.
        /// </summary>
        private Vector3								initialDims = Vector3.zero;
        private Vector3								finalDims;
        /// <summary>
        /// Overwritten in Setup by the object's colour.
        /// </summary>
        private Color								initialColour = Color.white;
        private Color								finalColour;
        /// <summary>
        /// The last value HandleTween computed, read by Call and by the Progress property.
        /// </summary>
        private float								progress;
        private bool								useFixedUpdateTime;
    }
}

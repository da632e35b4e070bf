/*
 * Wraps a Spine skeleton as a scene object. Init takes the skeleton from a SkeletonAnimation or
 * SkeletonAnimator on the same object, indexes each slot with its default-skin attachments in
 * slotsDataWithOptions, sets Bounds from a RectTransform and collects Marker children.
 * RandomizeCustomizations and FindMarkerByName read what Init stored. The attach methods add
 * optional scale keeping and a locator-marker offset on top of the base attach.
 */
using pellaNo.Manager;
using pellaNo.Objects;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace pellaNo.Rendering
{
    [ExecuteInEditMode]
    public class SpineScene : gtSceneObject
    {
        private Marker[]      markers;

        public Spine.Skeleton skeleton;
        public List<Spine.SlotData> slotsData;
        public Dictionary<int,Dictionary<string, object>> slotsDataWithOptions;

        public void AttachToParent(Transform parent, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool keepOriginalScale = false)
        {
            // The scale is captured before the base attach and restored afterwards only when
            // keepOriginalScale is set.
            Vector3 originalScale = transform.localScale;
            base.AttachToParent(parent, useParentSortLayer, sortOrderOffset, useParentObjectLayer);

            if (keepOriginalScale)
            {
                transform.localScale = originalScale;
            }
        }

        /*
         * Attaches the SpineScene to a marker and adjusts the position based on locatorMarker marker.
         * @Params:
         * 1. marker - The marker we want to attach our scene to
         * 2. locatorMarker - The marker we want to use to as an offset for our position
         */
        public void AttachToMarker(Marker marker, Marker locatorMarker, bool useMarkerLayer = false, int sortOrderOffset = 0, bool useMarkerObjectLayer = false, bool keepOriginalScale = false)
        {
            // Without a usable marker the error is logged and the method returns before attaching
            // or applying any locator offset.
            if (marker != null && marker.transform != null)
            {
                Vector3 originalScale = transform.localScale;
                base.AttachToMarker(marker, useMarkerLayer, sortOrderOffset, useMarkerObjectLayer);

                if (keepOriginalScale)
                {
                    transform.localScale = originalScale;
                }
            }
            else
            {
                gtLogger.LogError("FlashScene", "No marker set when trying to AttachToMarker");
                return;
            }


            // The locator's original position is scaled by this object's local scale and negated:
            // OriginalPosition (10, 4, 0) with scale (2, 2, 1) gives localPosition (-20, -8, 0).
            if (locatorMarker != null)
            {
                //LocatorMarker found, use it as an origin for offset
                this.transform.localPosition = Vector3.Scale(locatorMarker.OriginalPosition, this.transform.localScale) * -1;
            }
        }

        public Marker FindMarkerByName(string name)
        {
            // markers stays null until Init reaches its end, including when Init returns early for
            // a missing skeleton or data.
            if (markers == null)
            {
                gtLogger.LogError("Markers are not set, make sure to call Init!");
                return null;
            }

            for (int ii = 0; ii < markers.Length; ii++)
            {
                // Linear search by GameObject name. With duplicate names the first child in
                // sibling order wins; null means no match.
                if (markers[ii].gameObject.name == name)
                {
                    return markers[ii];
                }
            }
            
            return null;
        }

        #region CustomizationProxy methods
        public void RandomizeCustomizations()
        {
            string allNewSkins = string.Empty;
            foreach (KeyValuePair<int, Dictionary<string, object>> customization in this.slotsDataWithOptions)
            {
                // Each entry is a dictionary built in Init: "slotIndex" is an int, "attachments" a
                // List of Spine.Attachment and "slotName" a string, and the casts here rely on
                // those types.
                Spine.Slot slot = this.skeleton.slots[(int)customization.Value["slotIndex"]];
                // Each colour channel is drawn independently from 0 to 1, and alpha is forced to
                // 1.
                slot.R = UnityEngine.Random.Range(0f, 1f);
                slot.B = UnityEngine.Random.Range(0f, 1f);
                slot.G = UnityEngine.Random.Range(0f, 1f);
                slot.A = 1f;

                string attachmentName = string.Empty;
                List<Spine.Attachment> attachments = (List<Spine.Attachment>)customization.Value["attachments"];
                if (attachments.Count > 1)
                {
                    // UnityEngine.Random.Range with int arguments excludes the upper bound, so any
                    // index from 0 to Count-1 can be chosen.
                    attachmentName = attachments[UnityEngine.Random.Range(0, attachments.Count)].Name;
                }
                else
                {
                    attachmentName = attachments[0].Name;
                }

                this.skeleton.SetAttachment((string)customization.Value["slotName"], attachmentName);
                // The log reports each channel scaled to the 0–255 range.
                allNewSkins += "\n" + attachmentName + " with color R: " + (slot.R * 255f)
                    + ", G: " + (slot.G * 255f) + ", B: " + (slot.B * 255f);
                
            }
            gtLogger.Log("Set with new Skin options:" + allNewSkins);
        }

        public int[] GetCustomizationCounts()
        {
            return null;
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless RandomizeCustomizations above,
        /// because C# prefers the overload that needs no default values.
        /// </summary>
        public void RandomizeCustomizations(bool randomizeColor = true)
        {
        }

        public bool SelectCustomization(string customizationSelected)
        {
            return true;
        }
        #endregion

        protected override void Init()
        {
            base.Init();

            RectTransform rectTransform = this.GetComponent<RectTransform>();

            SkeletonAnimation skeletonAnim = this.gameObject.GetComponent<SkeletonAnimation>();
            SkeletonAnimator skeletonAnimator = this.gameObject.GetComponent<SkeletonAnimator>();

            SkeletonDataAsset skeletonDataAsset = null;
            if (skeletonAnim != null)
            {
                this.skeleton = skeletonAnim.skeleton;
                skeletonDataAsset = skeletonAnim.skeletonDataAsset;
            }
            // If both components exist, the SkeletonAnimator is read second, so its skeleton and
            // data asset are the ones kept.
            if (skeletonAnimator != null)
            {
                this.skeleton = skeletonAnimator.skeleton;
                skeletonDataAsset = skeletonAnimator.skeletonDataAsset;
            }

            if (this.skeleton == null)
                return;
            if (skeletonDataAsset == null)
                return;
            Spine.SkeletonData skeletonData = skeletonDataAsset.GetSkeletonData(true);
            if (skeletonData == null)
                return;
            this.slotsData = skeletonData.Slots;
            Spine.Skin skin = this.skeleton.Data.DefaultSkin;
            this.slotsDataWithOptions = new Dictionary<int,Dictionary<string, object>>();
            
            for (int slot = 0; slot < this.slotsData.Count; slot++)
            {
                List<Spine.Attachment> attachments = new List<Spine.Attachment>();
                Dictionary<string, object> dictionary = new Dictionary<string, object>();

                skin.FindAttachmentsForSlot(slot, attachments);
                dictionary.Add("attachments", attachments);
                dictionary.Add("slotIndex", slot);
                dictionary.Add("slotName", this.slotsData[slot].Name);
                
                // Keys are gtHelpers.Hash of the slot name; Dictionary.Add throws if two names
                // give the same key.
                slotsDataWithOptions.Add(gtHelpers.Hash(this.slotsData[slot].Name), dictionary);
            }

            if (rectTransform != null)
                this.Bounds = new Rect(-(rectTransform.sizeDelta.x / 2f), 0, rectTransform.sizeDelta.x, rectTransform.sizeDelta.y);

            List<Marker> markersList = new List<Marker>();
            // Only direct children are searched; markers deeper in the hierarchy are not
            // collected.
            for(int ii = 0; ii < this.transform.childCount; ii++)
            {
                if(this.transform.GetChild(ii).gameObject.GetComponent<Marker>() != null)
                {
                    markersList.Add (this.transform.GetChild(ii).gameObject.GetComponent<Marker>());
                }
            }

            markers = markersList.ToArray();
        }
    }
}

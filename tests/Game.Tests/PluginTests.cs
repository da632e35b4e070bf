using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The NGUI stand-in as the game wires it: a click on a button runs the handler that the game put on the
/// button's onClick list through EventDelegate.
/// </summary>
public class PluginTests
{
	/// <summary>
	/// CustomizationTattooController binds every tattoo slot button by name to its target's handler, with the
	/// slot's subcategory id as the argument. The slots start disabled (their colliders off), so NGUI's click
	/// message does nothing; once enabled, a click on the left thigh hands its id to the handler.
	/// </summary>
	[Fact]
	public void TattooSlotClickHandsItsSubcategoryToTheHandler()
	{
		TestEngine.Prepare();
		CustomizationTattooController controller = new GameObject("Tattoos").AddComponent<CustomizationTattooController>();
		controller.btnBicepL = Slot(controller);
		controller.btnBicepR = Slot(controller);
		controller.btnForearmL = Slot(controller);
		controller.btnForearmR = Slot(controller);
		controller.btnThighL = Slot(controller);
		controller.btnThighR = Slot(controller);
		controller.btnCalfL = Slot(controller);
		controller.btnCalfR = Slot(controller);
		SlotHandler handler = new GameObject("Menu").AddComponent<SlotHandler>();

		controller.Initialize(new List<uint> { 11, 12, 13, 14, 15, 16, 17, 18 }, handler, "OnTattooSlotSelected");
		controller.btnThighL.btnTattooItem.gameObject.SendMessage("OnClick");
		Assert.Empty(handler.picked);

		controller.EnableAll(true);
		controller.btnThighL.btnTattooItem.gameObject.SendMessage("OnClick");
		Assert.Equal(new[] { 15 }, handler.picked);
		Assert.Same(controller.btnThighL, controller.GetTattooBtn(15));
		Object.DestroyImmediate(controller.gameObject);
		Object.DestroyImmediate(handler.gameObject);
	}

	/// <summary>A slot as the prefab has it: the button with its collider, backgrounds, check mark and label.</summary>
	static BtnTattooSlot Slot(CustomizationTattooController controller)
	{
		GameObject go = new GameObject("Slot");
		go.transform.parent = controller.transform;
		BtnTattooSlot slot = go.AddComponent<BtnTattooSlot>();
		slot.btnTattooItem = go.AddComponent<UIButton>();
		slot.itemCollider = go.AddComponent<BoxCollider>();
		slot.sprDefaultBg = go.AddComponent<UISprite>();
		slot.sprSelectedBg = Child<UISprite>(go);
		slot.sprCheckmark = Child<UISprite>(go);
		slot.lblTattooSlot = Child<UILabel>(go);
		return slot;
	}

	static T Child<T>(GameObject parent) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	/// <summary>Stands where the customization menu takes the slot clicks.</summary>
	class SlotHandler : MonoBehaviour
	{
		public readonly List<int> picked = new List<int>();

		void OnTattooSlotSelected(int subCategory)
		{
			picked.Add(subCategory);
		}
	}
}

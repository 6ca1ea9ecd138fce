/*
 * Drives the gacha room's chest animation and material: fading a "_Slider" shader value, tinting
 * by rarity and setting animator flags. The expected order is ResetChest, BuyChect, OpenChest,
 * then ClaimChest.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using DG.Tweening;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class GachaChestRoomController : MonoBehaviour
{
	[SerializeField]
	private Animator _animator;

	[SerializeField]
	private Material _chestRenderers;

	[SerializeField]
	public Camera Camera;

	private float _fadeTime = 2f;

	public void ResetChest()
	{
		// The reset fade lasts half the purchase fade, one second against two.
		_chestRenderers.DOFloat(0, "_Slider", _fadeTime * 0.5f);
		_animator.SetBool("start", false);
		_animator.SetBool("click", false);
		_animator.SetBool("close", false);
		// Clearing all three flags before replaying "start" lets the next purchase begin from the
		// closed state.
		_animator.Play("start");
	}
	
	public void BuyChect(ItemRarityKind rarity)
	{
		// The tint comes from the UI's colour for the won rarity and reaches it over the same two
		// seconds as the slider.
		var rarityColor = Game.UI.GetRarityColor(rarity);

		_chestRenderers.DOFloat(1, "_Slider", _fadeTime);
		_chestRenderers.DOColor(rarityColor, "_Color", _fadeTime);
		_animator.SetBool("start", true);
	}
	
	
	public void OpenChest()
	{
		_animator.SetBool("click", true);
	}

	public void ClaimChest()
	{
		_animator.SetBool("close", true);
	}
}

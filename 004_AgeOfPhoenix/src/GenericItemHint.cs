/*
 * Pops up a hint that shows an item's name and, for some rarities, a coloured rarity line. It
 * attaches itself to the given parent, scales and fades in, waits, fades out and then destroys its
 * own GameObject, so each instance can be shown only once.
 */
using UnityEngine;
using UnityEngine.UI;

using MelteLio.StrategyX.Common.Api;

using DG.Tweening;
using AgeOfPhoenix.Client.System.Core.Extensions;

public class GenericItemHint : MonoBehaviour
{
	[SerializeField]
	private Text _textHint;
	[SerializeField]
	private CanvasGroup _canvasGroup;

	public void Show(InventoryItem item, Transform parent, float time = 1f)
	{
		Show(item.GetLocalizedName(), item.Rarity, parent, time);
	}

	public void Show(ItemId item, Transform parent, float time = 1f)
	{
		Show(item.GetLocalizedName(), item.Rarity, parent, time);
	}

	private void Show(string itemName, ItemRarityKind itemRarity, Transform parent, float time)
	{
		this._textHint.text = itemName;

		// The default rarity value and any rarity ordered after Legendary get no rarity line.
		if (itemRarity != default(ItemRarityKind) && itemRarity <= ItemRarityKind.Legendary)
		{
			this._textHint.text += "\n" + itemRarity.GetRarityColoredText(string.Format("({0})", itemRarity.GetLocalizedName()));
		}

		this.transform.SetParent(parent, false);
		this.gameObject.SetActive(true);
		this.transform.localScale = Vector3.zero;
		this._canvasGroup.alpha = 0f;

		DOTween.Sequence()
		.Append(this.transform.DOScale(1, 0.15f))
		.Join(this._canvasGroup.DOFade(1f, 0.15f))
		.Append(this._canvasGroup.DOFade(0, 0.15f).SetDelay(time))
		.AppendCallback(() => 
		{
			Destroy(this.gameObject);
		});
	}
}

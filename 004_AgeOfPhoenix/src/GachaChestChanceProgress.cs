/*
 * Draws a gacha chest's rarity odds as a row of proportional bars with percentage labels and moves
 * an arrow along that row. Init sizes each bar and label from the server probabilities.
 * SetArrowPosition jumps the arrow to a random point inside a rarity's bar. AnimateArrow sweeps it
 * across the whole panel twice before it settles on such a point, playing click sounds spread over
 * the sweep. _currentRarity records where the arrow already points. AnimateArrow skips repeats of
 * that rarity, and SetArrowIdle resets it so the next animation always runs.
 */
using UnityEngine;
using UnityEngine.UI;
using MelteLio.StrategyX.Common.Api;
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Audio;

public class GachaChestChanceProgress : MonoBehaviour
{
	#region Public Fields

	[SerializeField]
	[Header("RarityBars")]
	public LayoutElement RaritySimple;

	[SerializeField] public LayoutElement RarityUsual;

	[SerializeField] public LayoutElement RarityUnusual;

	[SerializeField] public LayoutElement RarityRare;

	[SerializeField] public LayoutElement RarityEpic;

	[SerializeField] public LayoutElement RarityLegendary;

	#endregion

	#region Private Fields

	[SerializeField][Header("RarityText")] private Text TextRaritySimple;

	[SerializeField] private Text TextRarityUsual;

	[SerializeField] private Text TextRarityUnusual;

	[SerializeField] private Text TextRarityRare;

	[SerializeField] private Text TextRarityEpic;

	[SerializeField] private Text TextRarityLegendary;

	[SerializeField]
	private Transform _arrow;

	[SerializeField] [Header("Audio Settings")]
	private float _pitchDistribution;

	[SerializeField]
	private float _soundSamplesCount;
	[SerializeField]
	private float _soundVolume;

	private ItemRarityKind _currentRarity;

	private Tweener _arrowTween;

	private float _currentSoundStep;

	private float _soundRate;

	/// <summary>
	/// Floor for a bar's flexible width, so very small probabilities still leave a visible bar.
	/// </summary>
	private int _minWidth = 14;
	#endregion

	#region Public Methods

	/// <summary>
	/// Probabilities arrive as fractions; a rarity missing from the list keeps its previous bar and
	/// label, and levels outside the six known kinds are ignored.
	/// </summary>
	public void Init(List<ChestSpinProbability> chances)
	{
		foreach (var item in chances)
		{
			SetRarityValue((ItemRarityKind)item.RarityLevel, item.Probability);
		}
	}

	#endregion

	#region Private Methods

	private void SetRarityValue(ItemRarityKind rarityKind, double percentValue)
	{
		switch (rarityKind)
		{
			case ItemRarityKind.Simple:
				RaritySimple.flexibleWidth = GetWidth(percentValue);
				TextRaritySimple.text = GetText(percentValue);
				break;
			case ItemRarityKind.Usual:
				RarityUsual.flexibleWidth = GetWidth(percentValue);
				TextRarityUsual.text = GetText(percentValue);
				break;
			case ItemRarityKind.Unusual:
				RarityUnusual.flexibleWidth = GetWidth(percentValue);
				TextRarityUnusual.text = GetText(percentValue);
				break;
			case ItemRarityKind.Rare:
				RarityRare.flexibleWidth = GetWidth(percentValue);
				TextRarityRare.text = GetText(percentValue);
				break;
			case ItemRarityKind.Epic:
				RarityEpic.flexibleWidth = GetWidth(percentValue);
				TextRarityEpic.text = GetText(percentValue);
				break;
			case ItemRarityKind.Legendary:
				RarityLegendary.flexibleWidth = GetWidth(percentValue);
				TextRarityLegendary.text = GetText(percentValue);
				break;
		}
	}

	/// <summary>
	/// A kind outside the six bars yields 0, the centre of the arrow's local space.
	/// </summary>
	private float GetPosition(ItemRarityKind rarityKind, Transform target)
	{
		switch (rarityKind)
		{
			case ItemRarityKind.Simple:
				return CalculateRandomX(target, RaritySimple);
			case ItemRarityKind.Usual:
				return CalculateRandomX(target, RarityUsual);
			case ItemRarityKind.Unusual:
				return CalculateRandomX(target, RarityUnusual);
			case ItemRarityKind.Rare:
				return CalculateRandomX(target, RarityRare);
			case ItemRarityKind.Epic:
				return CalculateRandomX(target, RarityEpic);
			case ItemRarityKind.Legendary:
				return CalculateRandomX(target, RarityLegendary);
			default:
				return 0;
		}
	}

	private float CalculateRandomX(Transform target, LayoutElement rarity)
	{
		// Массив будет подобен заднему плану GachaChestChanceProgress. Поэтому значение рассчета его ректа вставляем в формулу
		float maxOffset = rarity.GetComponent<RectTransform>().rect.width * 0.4f;

		// Рассчитываем отрезок от расположения центра стрелочки до объекта Rarity
		float distanceInPixel = target.InverseTransformPoint(rarity.transform.position).x;

		// Выбираем рандомное значение в пределах одного объекта Rarity, используя рассчитанную длинну объекта и выбранный объект
		return Random.Range(distanceInPixel - maxOffset, distanceInPixel + maxOffset);
	}

	/// <summary>
	/// Truncates, not rounds: 0.25 gives 25, 0.129 gives 12, and 0.05 gives 5, which is raised to
	/// 14.
	/// </summary>
	private float GetWidth(double widthValue)
	{
		int intValue = (int)(widthValue * 100);
		return Mathf.Max(_minWidth, intValue);
	}

	private string GetText(double percentValue)
	{
		// 0.25 prints "25%"; the value is not rounded, so fractional percentages print in full.
		return string.Format("{0}%", percentValue * 100);
	}

	public void SetArrowIdle()
	{
		_arrow.gameObject.SetActive(false);
		// Resetting to the default kind makes the next AnimateArrow run even for the rarity shown
		// before.
		_currentRarity = default(ItemRarityKind);
	}
	
	public void SetArrowPosition(ItemRarityKind rarity)
	{
		_arrow.localPosition = Vector2.zero;
		// The default kind leaves the arrow at the centre instead of picking a bar.
		if(rarity != default(ItemRarityKind))
		{
			_arrow.localPosition = new Vector2(GetPosition(rarity, _arrow), 0);
		}
		
		_currentRarity = rarity;
		_arrow.gameObject.SetActive(true);
	}

	public void AnimateArrow(float time, ItemRarityKind rarity)
	{
		// A repeated call for the rarity already shown is ignored, so the sweep and sounds do not
		// replay.
		if (_currentRarity == rarity)
		{
			return;
		}

		// Click sounds are spread over the sweep: with 10 samples, _soundRate is 1/10 and a
		// beep fires each time elapsed percentage passes the next step.
		_currentSoundStep = 1;
		_soundRate = 1f / _soundSamplesCount;

		_arrow.localPosition = Vector2.zero;

		// Path endpoints are half the parent's width either side of its centre, so the sweep
		// covers the whole panel twice.
		RectTransform arrowParent = _arrow.parent.GetComponent<RectTransform>();
		float maxWidthPanel = arrowParent.rect.width *0.5f;
		List<Vector3> Path = new List<Vector3>();

		Path.Add(new Vector2(-maxWidthPanel, 0));
		Path.Add(new Vector2(maxWidthPanel, 0));
		Path.Add(new Vector2(-maxWidthPanel, 0));
		Path.Add(new Vector2(maxWidthPanel, 0));
		Path.Add(new Vector2(GetPosition(rarity, _arrow), 0)); /*Формация и поиск пути для стрелочки, объединяем массив передаем методу ДОТвіфт */

		_arrow.gameObject.SetActive(true);

		// Kills any running tween on the arrow first, so a new sweep never competes with an
		// unfinished one.
		_arrow.DOKill();
		_arrowTween = _arrow.DOLocalPath(Path.ToArray(), time, PathType.Linear, PathMode.Full3D, 10)
		 .OnUpdate(() => { 
			// Если стрелка двигается, время кругов падения меньше чем у нас - do beep!
			if (_currentSoundStep * _soundRate <= _arrowTween.ElapsedPercentage())
			 {
				 // Only one click fires per update, so if a frame passes several steps the
				 // remaining clicks follow on later frames.
				 _currentSoundStep++;
				Game.Audio.Play(AudioId.Click)
                       .SetVolume(_soundVolume)
                       .SetPitch(1 + Random.Range(-_pitchDistribution, _pitchDistribution));
			 }
		});
		
		_currentRarity = rarity;
	}
	#endregion
}

/*
 * Handles taps on a building plot in the city. A tap passes a 1.5 second throttle and a check for
 * an active UI controller, plays a sound, and, if the cell is empty, shows the first child. After
 * a one-second delay, ClickOnPlate hides that child and, for a highlighted plot, opens the
 * construction tab and records the plot in the city root.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Audio;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.EventSystems;

namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
  public class PlaceComponent : MonoBehaviour, IPointerClickHandler
  {
    [SerializeField]
    private AudioItemProp _clickItem;
    [SerializeField]
    private BuildingType _exactBuilding;

    [SerializeField]
    private SpriteRenderer spotComponent;

    private float _lastTime;

    public PlaceState PlaceState;
    public PlaceType PlaceType;
    public int PlaceID;

    public BuildingType ExactBuilding
    {
      get
      {
        return _exactBuilding;
      }
    }

    public BuildingCellState State
    {
      get;
      set;
    }

    public SpriteRenderer Spot
    {
      get
      {
        return spotComponent;
      }
    }

    public bool Collider
    {
      get
      {
        // Reads the attached Collider2D on each access; the object must have one.
        return GetComponent<Collider2D>().enabled;
      }
      set
      {
        GetComponent<Collider2D>().enabled = value;
      }
    }

    private void ClickOnPlate()
    {
      transform.GetChild(0).gameObject.SetActive(false);
      // Only highlighted plots open construction, and never while the construction tab is already
      // the current one.
      if (PlaceState != PlaceState.Highlight || UI.Manager.GetCurrentTab() is ConstructionTab)
      {
        return;
      }

      UI.Manager.NotifyOnTutorialAction(this);
      Game.UI.GetTab<ConstructionTab>(WindowId.ConstructionWindow).Open(this);
      // Stores the plot id and world position with the city root.
      Game.CityRoot.SetLastPlaceInfo(PlaceID, transform.position);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
      if (Time.time - _lastTime < 1.5f || UI.Manager.HasActiveController)
      {
        return;
      }

      _lastTime = Time.time;
      
      _clickItem.Play(this);

      // Invoked by name, so renaming ClickOnPlate breaks this without a compile error.
      Invoke("ClickOnPlate", 1);

      // The first child is shown for empty cells during the delay, and ClickOnPlate hides it
      // again.
      if (State == BuildingCellState.EmptyCell)
        transform.GetChild(0).gameObject.SetActive(true);
    }
  }
}

/*
 * Holds one item of a banner scroll: SetInfo stores the item's id and click callback and shows its
 * sprite, and OnClick reports that id to the callback if one is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AllianceBannerScrollItem : MonoBehaviour
{
    [SerializeField]
    private Image image;
    private Action<int> _onClickAction;
    private int _id;

    public void SetInfo(int id, AsyncSprite sprite, Action<int> OnClickAction)
    {
        _id = id;
        _onClickAction = OnClickAction;
        if (image != null)
        {
            image.Set(sprite);
        }
    }

    public void OnClick()
    {
        if (_onClickAction != null)
        {
            _onClickAction(_id);
        }
    }
}

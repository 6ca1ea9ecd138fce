/*
 * Draws a row of number labels from a start to a finish value over a whole-number slider and marks
 * the current number with a separate prefab. Init stores the range and calls Refresh. Refresh sets
 * the slider relative to the start and rebuilds the labels. Update calls Refresh again whenever
 * the slider's fill width changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class GenericNumbersProgressBar : MonoBehaviour
{
    [SerializeField]
    private Slider _slider;
    [SerializeField]
    private Transform _normalNumberPrefab;
    [SerializeField]
    private Transform _activeNumberPrefab;
    [SerializeField]
    private Transform _numbersContainer;

    private float _oldWIdth;
    private int _startNumber = 1, _finishNumber = 1, _currentNumber = 1;

    private void Awake()
    {
        _normalNumberPrefab.gameObject.SetActive(false);
        _activeNumberPrefab.gameObject.SetActive(false);
    }

    public void Init(int startNumber, ulong finishNumber, ulong currentNumber)
    {
        _startNumber = startNumber;
        // The ulong arguments are cast to int, so the range must fit in int.
        _finishNumber = (int)finishNumber;
        _currentNumber = (int)currentNumber;
        Refresh();
    }

    void Refresh()
    {
        _slider.wholeNumbers = true;
        // Slider values are offsets from the start; start 1, finish 5, current 3 gives max 4 and
        // value 2.
        _slider.maxValue = _finishNumber - _startNumber;
        _slider.value = _currentNumber - _startNumber;
        ClearNumbersContainer();
        FillNumbers();
    }

    void Update()
    {
        if(_oldWIdth != _slider.fillRect.rect.width)
        {
            Refresh();
            _oldWIdth = _slider.fillRect.rect.width;
        }
    }

    void ClearNumbersContainer()
    {
        foreach(Transform child in _numbersContainer)
        {
            child.gameObject.SetActive(false);
            // Destroy takes effect only at the end of the frame, so hiding first keeps old labels
            // from showing next to the new ones.
            Destroy(child.gameObject);
        }
    }

    void FillNumbers()
    {
        var cookedContainer = _numbersContainer.GetComponent<RectTransform>();
        var startX = cookedContainer.rect.x;
        // Labels are spread evenly over the container width; width 400 with start 1 and finish 5
        // gives 100 per step. That places five labels at x, x+100 and so on up to x+400. A
        // one-number range gives 0 and a single label at x.
        var partWidth = _finishNumber > _startNumber ? cookedContainer.rect.width / (_finishNumber - _startNumber) : 0f;
        var j = 0;
        for(var i = _startNumber;i <= _finishNumber;i++)
        {
            // Only the label equal to the current number uses the active prefab; a current value
            // outside the range marks none.
            var newNumber = Instantiate(i == _currentNumber ? _activeNumberPrefab : _normalNumberPrefab);
            newNumber.gameObject.SetActive(true);
            newNumber.transform.SetParent(_numbersContainer, false);
            newNumber.transform.localPosition = new Vector2(startX + (partWidth * j++), _numbersContainer.localPosition.y);
            newNumber.GetComponentInChildren<Text>().text = i.ToString();
        }
    }
}

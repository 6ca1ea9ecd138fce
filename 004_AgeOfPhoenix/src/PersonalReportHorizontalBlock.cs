/*
 * A section block with a header text that exposes its container, so callers can parent the
 * section's rows under it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PersonalReportHorizontalBlock : MonoBehaviour
{
	[SerializeField]
	private Text _textHeader;
	[SerializeField]
	private Transform _container;

	public Transform Container
	{
		get
		{
			return _container;
		}
	}

	public void Init(string header)
	{
		_textHeader.text = header;
	}
}

using UnityEngine;

public class UIStarGroup : MonoBehaviour {
    public GameObject[] stars;

    /// <summary>
    /// Only the star at index _count is shown; 2 shows stars[2] alone. A value outside the array
    /// hides every star.
    /// </summary>
    public void SetStar(int _count)
    {
        for(int i = 0; i < stars.Length; ++i)
        {
            stars[i].SetActive(i == _count);
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

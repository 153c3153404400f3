using UnityEngine;

/// <summary>
/// Empty behaviour for now.
/// </summary>
public class SudokuMulti : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

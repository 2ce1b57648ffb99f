using static CommonDefine;
using UnityEngine;
using System.Collections;

/// <summary>
/// Carries no logic. Any effect comes only from attaching it to a GameObject.
/// </summary>
public class QuestionBoxPosition : MonoBehaviour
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

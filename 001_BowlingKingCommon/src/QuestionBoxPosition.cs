using CommonDefine;
using com.shephertz.app42.gaming.multiplayer.client;
using com.shephertz.app42.gaming.multiplayer.client.command;
using com.shephertz.app42.gaming.multiplayer.client.events;
using com.shephertz.app42.gaming.multiplayer.client.listener;
using com.shephertz.app42.gaming.multiplayer.client.message;
using Hashtable = com.shephertz.app42.gaming.multiplayer.client.command.Hashtable;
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

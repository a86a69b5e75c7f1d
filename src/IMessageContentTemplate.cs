/*
 * Renders one message summary; implementers fill their view in Show.
 */
using UnityEngine;
using GameFramework; 
using GKClient;

public interface IMessageContentTemplate{
    void Show(MessageSummaryVO message);
}

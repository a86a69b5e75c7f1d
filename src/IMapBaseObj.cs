/*
 * Map objects are shown from a map cell and move state, then hidden.
 */
using UnityEngine;
using GameFramework; 
using GKClient;

public interface IMapBaseObj{
    void Show(MapCellVO vo, int moveState);
    void Hide();
}

/*
 * In Start, applies the configured sorting layer and order to this object's renderer. When
 * m_isParticle is set, it also applies them to every descendant that GetChild collects.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetSortingLayer : MonoBehaviour {
	public string	m_sortingLayerName;
	public int		m_sortingOrder;
	public bool		m_isParticle;

	List<Transform> m_childList = new List<Transform>();
	// Use this for initialization
	void Start () {
		renderer.sortingLayerName = m_sortingLayerName;
		renderer.sortingOrder = m_sortingOrder;
		if( m_isParticle ){
			GetChild(transform);
			for(int i=0;i<m_childList.Count;i++){
				m_childList[i].renderer.sortingLayerName = m_sortingLayerName;
				m_childList[i].renderer.sortingOrder = m_sortingOrder;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Walks the hierarchy depth-first, adding each child before that child's own children.
	/// </summary>
	void GetChild(Transform transform){
		foreach( Transform t in transform ){
			if( t == transform )continue;
			m_childList.Add(t);
			GetChild(t);
		}
	}
}

using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 
/// ENGLISH DOC
/// 
/// Script desgined to chache instances, that will be available to use
/// 
/// </summary>

public class Container<T> where T : Component {
	
	// List of used elements
	private List<T> ElementsInUse = new List<T>();
	// List of unused elements
	private List<T> ElementsOutOfUse = new List<T>();
	
	// adds a certain ammount of elements
	public void AddElement( T element, int numberOfElements ) {
		for ( int i = 0; i < numberOfElements; i++ ) {
			
			GameObject instanceObject = (MonoBehaviour.Instantiate( element.gameObject ) as GameObject);
			instanceObject.SetActive(false);
			
			ElementsOutOfUse.Add( instanceObject.GetComponent<T>() );
		}
	}
	
	// returns Element of type T, and save it in ElementsInUse.
	// If there is no element to take, returns null
	public T TakeFreeElement() {
		
		if ( ElementsOutOfUse.Count == 0 ) {
			return null;
		}
		
		T free_element = ElementsOutOfUse[0];
		
		ElementsOutOfUse.Remove( free_element );
		ElementsInUse.Add(free_element);
		
		free_element.gameObject.SetActive(true);
		
		return free_element;
		
	}
	
	// When you dont need element, return it ( sets active to false )
	public void ReturnElement( T element ) {
		
		ElementsInUse.Remove(element);
		ElementsOutOfUse.Add(element);
		
		element.gameObject.SetActive(false);

	}

}

/*
 * A project asset holding icons keyed by id, where an item finds its sprite by matching its ID and
 * entries can be removed by id.
 */
using System.Collections.Generic;
using UnityEngine;


[CreateAssetMenu(menuName = "Point n Click/Icons Data")]
public class IconsDatabase : ScriptableObject {

    public List<Icon> icons;

    public void RemoveIcon(int id) {

        for (int i = 0; i < icons.Count; i++)
        {
            if(icons[i].id == id)
            {
                // Only the first entry with a matching id is removed, and the loop returns at once
                // after changing the list.
                icons.Remove(icons[i]);
                return;
            }
        }
        
    }

    public Sprite AssignIcon(Item item) {

        for (int i = 0; i < icons.Count; i++){

            if(icons[i].id == item.ID) {
                return icons[i].icon;
            }

        }
        // Null when no icon has the item's ID.
        return null;
    }
}

using UnityEngine;

public class FBLinker : MonoBehaviour
{
public int type; //decides feed type
//type 1 = input image
//type 2 = just picture
//type 3 = invitation

public string feedmsg;

public void OnMouseDown()
{
if(type==1)
GameObject.Find("Singletons").SendMessage("CallFBPost");
else if(type==2)
GameObject.Find("Singletons").SendMessage("CallFBFeed",feedmsg);
else if(type==3)
GameObject.Find("Singletons").SendMessage("CallAppRequestAsFriendSelector");
}
}

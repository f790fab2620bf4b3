/*
 * Stores a pair of tyre offsets for a numbered ID. The constructor saves the ID and fills both
 * positions straight away from a fixed table, and after that the two getters only read them. Left
 * and right x values differ from ID to ID, while IDs 2 to 15 all share a y of -2.085195.
 */
using UnityEngine;

public class character {

	 int chID;
	Vector3 leftTyrePos;
	Vector3 rightTyrePos;

	/// <summary>
	/// Because setCharacter runs here, the positions are ready as soon as the object exists. An ID
	/// outside 1 to 15 matches no branch and leaves both positions at Vector3.zero.
	/// </summary>
	public character (int i) 
	{
		chID=i;
		setCharacter();
	}
	
	void Start () 
	{
	
	}

	void setCharacter(){

		// ID 1 is the only entry with a positive left x and a negative right x, and its y of
		// -2.103881 differs from all the others.
		if(chID==1){

			leftTyrePos  =new Vector3(1.57f,-2.103881f,0f); 
			rightTyrePos =new Vector3(-1.508147f,-2.103881f,0);
		}
		
		if(chID==2){
			
			
			leftTyrePos  =new Vector3(-1.61f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.65f,-2.085195f,0);
		}
		
		if(chID==3){
			
			
			leftTyrePos  =new Vector3(-1.61f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.527f,-2.085195f,0);
		}
		
		
		if(chID==4){
			
			
			leftTyrePos  =new Vector3(-1.73f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.65f,-2.085195f,0);
		}
		
		if(chID==5){
			
			
			leftTyrePos  =new Vector3(-1.32f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.32f,-2.085195f,0);
		}
		
		if(chID==6){
			
			
			leftTyrePos  =new Vector3(-1.66f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.47f,-2.085195f,0);
		}
		
		if(chID==7){
			
			
			leftTyrePos  =new Vector3(-1.66f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.67f,-2.085195f,0);
		}
		
		if(chID==8){
			

			leftTyrePos  =new Vector3(-1.33f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.26f,-2.085195f,0);
		}
		
		if(chID==9){

			leftTyrePos  =new Vector3(-1.58f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.72f,-2.085195f,0);
		}
		
		if(chID==10){

			leftTyrePos  =new Vector3(-1.54f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.84f,-2.085195f,0);
		}
		
		if(chID==11){


			leftTyrePos  =new Vector3(-1.81f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.55f,-2.085195f,0);
		}
		
		if(chID==12){

			leftTyrePos  =new Vector3(-1.5f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.72f,-2.085195f,0);
		}
		
		if(chID==13){

			leftTyrePos  =new Vector3(-1.5f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.89f,-2.085195f,0);
		}
		
		if(chID==14){
			

			leftTyrePos  =new Vector3(-1.7f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.56f,-2.085195f,0);
		}
		
		if(chID==15){

			leftTyrePos  =new Vector3(-1.55f,-2.085195f,0f); 
			rightTyrePos =new Vector3(1.79f,-2.085195f,0);
		}
		
	}

	public Vector3 getleftTyrePosition(){
		
		return leftTyrePos;
		
	}
	
	public Vector3 getRightTyrePosition(){
		
		return rightTyrePos;
		
	}


}

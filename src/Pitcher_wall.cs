/*
 * Moves this object far away three units of Allmanege.now after it is placed, and back to a fixed
 * spot whenever Allmanege.p_wall is raised.
 */
using UnityEngine;

public class Pitcher_wall : MonoBehaviour{
        public int road_time;
        public int col_count;
        private float pos_x,pos_y,pos_z;
        void Start () {
            col_count = 0;
            pos_x = 0.0f; pos_y = -2.0f; pos_z = 14.5f;
        }
        void Update () {
            if(col_count==0){
                road_time = (int)Allmanege.now;
                col_count = 1;
            }
            // The difference is an integer, so with road_time 10 the move happens once now reaches
            // 13.
            if((int)Allmanege.now-road_time>=3){
                transform.position = new Vector3(100, 100, 100);
            }
            if(Allmanege.p_wall){
                transform.position = new Vector3(pos_x,pos_y,pos_z);
                // Resetting col_count restarts the three-unit window next frame; clearing p_wall
                // consumes the request.
                col_count = 0;
                road_time = 0;
                Allmanege.p_wall = false;
            }
        }
    }

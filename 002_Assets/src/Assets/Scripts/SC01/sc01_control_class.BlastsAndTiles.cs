/*
 * Resolves a released selection on a row-major board, where a cell's index is y * max_x + x. With
 * fewer than two pieces selected, sc09mg1_trigger_up only clears the highlight. Otherwise it
 * removes each selected piece, strips one wall layer under it, and fires the arrow bonus (a shot)
 * or the explosive bonus (balls flying to random cells). It then starts a wall or board pass, or a
 * delayed attack, chosen by the selection size. The counters num_new_balls and uslovie_padeniya
 * record outstanding work: sc01_generate_crash_ball counts balls down and calls sc01_move once
 * both reach zero. Every delete_plitka call ends with a full rebuild of the layered wall edge
 * sprites, while plitka_bordur_processing does the same job for border cells marked 92 and 93.
 */
using UnityEngine;

public partial class sc01_control_class : sceneTemplateClass
{
    // проверка выделения
    public void sc09mg1_trigger_up()
    {
        // Handles the release of a selection; the size of the selection decides which path runs.
        // fishka_obj gets the target of the arrow shot and stays null unless the arrow bonus
        // fires.
        GameObject fishka_obj = null;
        // delete_plitka plays the tile-break sound only while this flag is 0 and then sets it to
        // 1, so resetting it here gives at most one such sound per release.
        f_sound_plitka = 0;
        
        int i;
        // Both ends are cell indices of the local rectangle's corners. For example, with max_x 8,
        // x 1..6 and y 1..6, begin_index is 9 and end_index is 54.
        int begin_index = (local_min_y) * max_x + local_min_x;
        int end_index = (local_max_y) * max_x + local_max_x;

      
       // This exit comes after f_sound_plitka is reset, but before any highlight is hidden or any
       // piece is touched.
       if (f_leave == 1) { return; }


     
        // A single-piece selection, or none, is a cancel: the count is zeroed and only the
        // overlays are hidden, so no piece is removed.
        if (num_selected < 2)
        {
            num_selected = 0;
           
            // The loop runs over the whole index span and not row by row. In the 9..54 example it
            // also covers columns 0 and 7 of rows 2..5, which lie outside the rectangle.
            for (i = begin_index; i <= end_index; i++)
            {
                mas_dark[i].SetActive(false);
                mas_ramka[i].SetActive(false);
            }
            // The counter text goes back to this fixed point in both branches.
            num_text.transform.position = new Vector3(-2.69f, 6.35f, 180);
        }
        else
        {
          
            num_move = 0;
            // опустить свет
            light_hor.transform.position = new Vector3(-1.42f, 4.95f, 180);
            light_ver.transform.position = new Vector3(-7.77f, 1.52f, 180);
          

            // эффект появления кружочков
            krug_effect.GetComponent<particle_wave_circles_class>().StopPlay();

            // эффект линий в направлении сторон света
            liniya_effect.GetComponent<particle_lighting_class>().StopPlay();

            // Hides the overlays over the same contiguous span as the cancel branch.
            for (i = begin_index; i <= end_index; i++)
            {
                mas_dark[i].SetActive(false);
                mas_ramka[i].SetActive(false);
            }
            num_text.transform.position = new Vector3(-2.69f, 6.35f, 180);

            ManagerSound.PlaySound("sc30mg3_kubik_isches", 2);
            // Each entry of mas_fishka_selected is a cell index; entries 0..num_selected-1 are
            // used.
            for(i=0;i<=num_selected-1;i++)
            {
                // The piece's pending scale animation is dropped from the queue before the shrink
                // to 0.01 (time argument 0.3) is queued for it.
                ManagerPackOperation.RemoveFromQueueScalingPack(mas_fishka[mas_fishka_selected[i]], false);

                mas_fishka[mas_fishka_selected[i]].GetComponent<element_vibration_class>().StopVibration();
            
                ManagerPackOperation.QueueScaleSprite(mas_fishka[mas_fishka_selected[i]], 0.01f, true, true, 0.3f, false, false);
                Peffect.ActivateElementExplosion2(mas_fishka[mas_fishka_selected[i]].transform.position);
                // With vzryv 0, delete_plitka removes one wall layer under the piece, if there is
                // one, and then rebuilds every wall edge sprite on the board.
                delete_plitka(mas_fishka_selected[i], 0);
                mas_fishka[mas_fishka_selected[i]].GetComponent<sc01_fishka_class>().f_change = 2;

                // num_scaling is only incremented in this file and is never reset here. Any
                // nonzero value locks the mouse after the loop.
                num_scaling++;

                // uslovie_padeniya counts pending actions. The first removed piece sets it to 1
                // and each bonus or attack below adds one. In this file only
                // sc01_generate_crash_ball decrements it, and it calls sc01_move when the count
                // reaches 0.
                if (uslovie_padeniya == 0)
                {
                    uslovie_padeniya = 1;
                }

                // резервное место стрелы
                if (mas_fishka_selected[i] == strelka_place)
                {
                    uslovie_padeniya++;

                    if (bonus_type == 1)
                    {
                        mas_fishka[strelka_place].GetComponent<SpriteRenderer>().enabled = true;
                        get_max_index(mas_fishka_selected[i]);
                        ManagerSound.PlaySound("pulemet", 2);
                        f_strela_shoot = 1;

                        // index_end below 10000 is a board cell. Otherwise its ten-thousands digit
                        // picks a border object: 1 up, 2 right, 3 down, 4 left. For example, 20000
                        // / 10000 = 2 gives granica_right. Any other quotient leaves fishka_obj
                        // null.
                        if (index_end < 10000)
                        {
                            fishka_obj = mas_fishka[index_end];
                        }
                        else
                        {
                            switch (index_end / 10000)
                            {
                                case 1: fishka_obj = granica_up; break;
                                case 2: fishka_obj = granica_right; break;
                                case 3: fishka_obj = granica_down; break;
                                case 4: fishka_obj = granica_left; break;
                            }
                        }

                        // The shot starts at the bonus cell's stored coordinates, at depth 184,
                        // and runs toward fishka_obj.
                        Peffect.StartLineOfShot(new Vector3(Xpos_kletka[mas_fishka_selected[i]], Ypos_kletka[mas_fishka_selected[i]],184 ), part_direction, fishka_obj, 0.1f, 3, true, false);
                    }
                    else
                        // взрывной снаряд
                        if (bonus_type == 2)
                        {

                            ManagerSound.PlaySound("laser3", 2);


                            strelka_temp.transform.position = new Vector3(5.24f, 4.85f, 184);


                            mas_fishka[strelka_place].GetComponent<SpriteRenderer>().enabled = true;

                            strelka_est = 1; // в графическое место встает фишка
                            // Moves strelka_place to 10000, the same range index_end uses for
                            // non-cell targets. From here on, no later selected cell in this loop
                            // matches the bonus cell.
                            strelka_place = 10000;

                            // Spawns num_max_pustyh flying balls from this cell. num_new_balls
                            // counts them, and each ball's arrival is handled by
                            // sc01_generate_crash_ball.
                            sc01_generate_rakety(mas_fishka_selected[i]);


                            // The full lock is undone in sc01_generate_crash_ball when the last
                            // ball has been processed.
                            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                        }
                }
            }//====================

            if (num_scaling != 0)
            {
                // Input stays locked while removed pieces are being animated.
                ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
            }
            // начало воспроизведения действия

            if (num_selected < 3)
            {
                // Only a two-piece selection reaches this line. The 3..def_bomb1 branch plays the
                // same sound itself, so the sound plays once for any size below def_bomb1.
                ManagerSound.PlaySound("sc30mg3_box_fly_2",2);
            }

            f_sound_stena = 0;

            // These size bands are tested one after another. A selection of 3 up to def_bomb1 - 1
            // only triggers the wall and board passes, and each larger band triggers one attack.
            if (num_selected >= 3 && num_selected < def_bomb1)
            {
                // Проверка атаки разрыва стены
                Pataka.sc01_stena_processing(mas_fishka_selected[num_selected - 1],0);

                // построение границ плиток
                sc01_board_processing();

                ManagerSound.PlaySound("sc30mg3_box_fly_2",2);
            }

            if (num_selected >= def_bomb1 && num_selected < def_bomb2)
            {
                // The last selected cell becomes Index_Place, and the extra uslovie_padeniya count
                // holds back sc01_move while the attack is pending.
                Index_Place = mas_fishka_selected[num_selected - 1];
                uslovie_padeniya++;
                Pataka.sc01_proverka_bomba();
                // Invoke calls a method by its name after 0.04 seconds. The private start_*
                // wrappers exist for this, so renaming one breaks its string here.
                Invoke("start_bomb_ataka", 4 * 0.01f);
            }
            if (num_selected >= def_bomb2 && num_selected < def_bomb3)
            {
                Index_Place = mas_fishka_selected[num_selected - 1];
                uslovie_padeniya++;
                // Same pattern as the bomb band: set the origin, add one pending action, run the
                // check, then start the attack after 0.04 seconds.
                Pataka.sc01_proverka_molniya();
                Invoke("start_molniya_ataka", 4 * 0.01f);
            }

            if (num_selected >= def_bomb3 && num_selected < def_bomb4)
            {
                Index_Place = mas_fishka_selected[num_selected - 1];
                uslovie_padeniya++;
                // The dynamite band follows the same pattern, with its own check method and its
                // own delayed attack.
                Pataka.sc01_proverka_dinamit();
                Invoke("start_dynamit_ataka", 4 * 0.01f);
            }
            if (num_selected >= def_bomb4)
            {
                // Everything from def_bomb4 upward takes this last band, with no upper limit.
                Index_Place = mas_fishka_selected[num_selected - 1];
                uslovie_padeniya++;
                Pataka.sc01_proverka_nuclear();
                Invoke("start_nuclear_ataka", 4 * 0.01f);
            }

        }

    }//***

    // сгенерировать лед шары
    public void sc01_generate_rakety(int i)
    {
        // Gathers every cell of the local rectangle, then sends num_max_pustyh balls from cell i
        // to randomly chosen cells in it.
        int count = 0;

        int temp;

        for (int j = local_min_y; j <= local_max_y; j++)
        {
            for (int m = local_min_x; m <= local_max_x; m++)
            {
                temp = j * max_x + m;

                // The rectangle is listed row by row. With max_x 8, x 1..3 and y 2..3, Buf_vidimo
                // gets 17, 18, 19, 25, 26, 27 and count becomes 6.
                Buf_vidimo[count] = temp;
                count++;
            }
        }

        // The counter starts from zero here, and sc01_generate_crash_ball counts it back down.
        num_new_balls = 0;

        for (int j = 0; j < num_max_pustyh; j++)
        {
            // Random.Range with int arguments excludes the upper bound, so the pick is
            // Buf_vidimo[0..count-1]. The same cell may be drawn for more than one ball.
            int pos_num = Buf_vidimo[UnityEngine.Random.Range(0, count)];

            // A pick is kept only if its Buf_Index is 9 or less, or exactly 69. Otherwise the
            // method keeps drawing.
            while ( (Buf_Index[pos_num] > 9 && Buf_Index[pos_num] != 69) ) // стена или граница
            {
                pos_num = Buf_vidimo[UnityEngine.Random.Range(0, count)];
            }

            // Each ball is a fresh copy of svet_temp. It starts at the source piece and is given
            // its start point, its end point (target cell coordinates at depth 180) and its target
            // index.
            GameObject pic = Object.Instantiate(svet_temp) as GameObject;

            pic.transform.position = mas_fishka[i].transform.position;

            pic.GetComponent<sc01_svet_clearit_class>().pos_begin = pic.transform.position;
            pic.GetComponent<sc01_svet_clearit_class>().pos_end = new Vector3(Xpos_kletka[pos_num], Ypos_kletka[pos_num], 180);
            pic.GetComponent<sc01_svet_clearit_class>().start_move();
            // new_place is assigned after start_move is called.
            pic.GetComponent<sc01_svet_clearit_class>().new_place = pos_num;

            Peffect.ActivateSelectEffect2(new Vector3(pic.transform.position.x, pic.transform.position.y, 0), 
                new Vector3(Xpos_kletka[pos_num], Ypos_kletka[pos_num]), 5);

            // One count per ball launched, so num_new_balls equals num_max_pustyh when the loop
            // ends.
            num_new_balls++;
        }
    }

    // этот создается при взрыве ледяного шара, этот помещается туда. и он можно и приводит к взрыву других камней
    public void sc01_generate_crash_ball( int color, int place)
    {
        // Called with a target cell. The piece there loses its queued scaling and is collapsed to
        // 0.01 scale at once, while a separate crash sprite plays in its place.
        ManagerPackOperation.RemoveFromQueueScalingPack(mas_fishka[place], false);
        mas_fishka[place].transform.localScale = new Vector3(0.01f, 0.01f, 1);


        // создание анимации хрупкого камня
            Color pred;

            GameObject ball = Object.Instantiate(ball_crash) as GameObject;
            ball.SetActive(true);
            ball.transform.position = mas_fishka[place].transform.position;
            // The crash sprite gets two appear/disappear entries: this one with 0.5, and one with
            // 0.7 after it is tinted.
            ManagerPackOperation.QueueAppearDisappearSprite(ball, 0.5f, 0f, false, false, false, false);

            // Opaque tint taken from the cell's Buf_Index, which must be read before it is cleared
            // below. Values 1..6 map to the RGB sets shown; any other value keeps the prefab's own
            // RGB.
            pred = ball.GetComponent<SpriteRenderer>().color;
            pred.a = 1;
            // голубой
            if (Buf_Index[place] == 1)
            {
                pred.r = 0f;
                pred.g = .71f;
                pred.b = 1f;
            }
            else
                // зеленый
                if (Buf_Index[place] == 2)
            {
                pred.r = 0f;
                pred.g = 1f;
                pred.b = 0f;
            }
            else
                // желтый
                if (Buf_Index[place] == 3)
            {
                pred.r = 1f;
                pred.g = 1f;
                pred.b = 0f;
            }
            else
                // зеленый
                if (Buf_Index[place] == 4)
            {
                pred.r = 1f;
                pred.g = 0f;
                pred.b = 1f;
            }
            else
                // красный
                if (Buf_Index[place] == 5)
            {
                pred.r = 1f;
                pred.g = 0f;
                pred.b = 0f;
            }
            else
                // белый
                if (Buf_Index[place] == 6)
            {
                pred.r = 1f;
                pred.g = 1f;
                pred.b = 1f;
            }

            // vzryv 1 takes the same path in delete_plitka as 0, so only one wall layer is
            // removed.
            delete_plitka(place, 1);

            ball.GetComponent<SpriteRenderer>().color = pred;
            ball.GetComponent<sc01_vzryv_anim_class>().flag = 1;
            ManagerPackOperation.QueueAppearDisappearSprite(ball, 0.7f, 0f, false, false, false, false);

        // Buf_Index at this cell is set to 0 twice. The tint above has already been read from it.
        Buf_Index[place] = 0; // чтобы при взрыве не открутить
        // звук проигрывается один раз, когда летит фишка, сгенерировавшая шарики
        if (f_sound_sharik == 0)
        {
            // Only the first ball of a batch plays this sound, because the flag is cleared only
            // after the last ball.
            f_sound_sharik = 1;
            ManagerSound.PlaySound("sc30mg3_kubik_isches", 2);
        }

        //  что бы не пошло дальнейшее вычитание на счетчике плеера
        Buf_Index[place] = 0;

        // Counts down the balls launched by sc01_generate_rakety.
        num_new_balls--;

        if (num_new_balls == 0)
        {
            // Once the last ball is done, the sound flag and the mouse lock are released together
            // for the next batch.
            f_sound_sharik = 0; // приведение состояния объекта в первоначальное
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

            // Removes the pending action added for the explosive bonus. sc01_move runs only if no
            // other action is still pending.
            uslovie_padeniya--;

            if (uslovie_padeniya == 0)
            {
                sc01_move();
            }
        }
    }// конец генерации ледяных шаров


    /// <summary>
    /// Parameterless wrapper so that Invoke can reach Pataka.sc01_bomb_ataka by its method name.
    /// </summary>
    private void start_bomb_ataka()
    {
        Pataka.sc01_bomb_ataka();
    }

    /// <summary>
    /// Invoke target for the molniya band; it only forwards to Pataka.
    /// </summary>
    private void start_molniya_ataka()
    {
        Pataka.sc01_molniya_ataka();
    }
    /// <summary>
    /// Invoke target for the dinamit band.
    /// </summary>
    private void start_dynamit_ataka()
    {
        Pataka.sc01_dinamit_ataka();
    }
    /// <summary>
    /// Invoke target for the nuclear band.
    /// </summary>
    private void start_nuclear_ataka()
    {
        Pataka.sc01_nuclear_ataka();
    }

    //Уничтожение плитки
    // vzryv = 0 или 1 - со стены снимается один слой
    // иное значение - слой 61 убирается целиком, слой 62 становится 60
    public void delete_plitka(int num, int vzryv)
    {
        // проигрываем взрывные спрайты, если в клетке есть плитка
        if (Buf_Index_plitka[num] != 0)
        {

            // Only the first tile broken after f_sound_plitka is reset plays this sound.
            if (f_sound_plitka == 0)
            {
                f_sound_plitka = 1;
                ManagerSound.PlaySound("sc30mg3_kubik_isches",2);
            }


            Color pred;

            // The effects run for any nonzero Buf_Index_plitka, including values that the layer
            // logic below leaves unchanged.
            GameObject explos = Object.Instantiate(stena_crash) as GameObject;
            explos.SetActive(true);
            // The crash sprite is placed from the stored cell coordinates at depth 192, then
            // tinted white and faded through the queue.
            explos.transform.position = new Vector3(Xpos_kletka[num], Ypos_kletka[num],192);

            pred = explos.GetComponent<SpriteRenderer>().color;
            pred.r = 1;
            pred.g = 1;
            pred.b = 1;
            explos.GetComponent<SpriteRenderer>().color = pred;
            explos.GetComponent<sc01_vzryv_anim_class>().flag = 1;
            ManagerPackOperation.QueueAppearDisappearSprite(explos, 0.7f, 0f, false, false, false, false);

            // A separate brownish opaque color is passed to the element explosion at the same
            // point.
            pred.r = 0.68f;
            pred.g = 0.49f;
            pred.b = 0.39f;
            pred.a = 1;
            Peffect.ActivateElementExplosion(new Vector3(Xpos_kletka[num], Ypos_kletka[num], 192), pred);
        }

        // Buf_Index_plitka holds 60, 61 or 62 for one, two or three layers, and Buf_stena_1..3
        // flag which of these is set. Values 0 and 1 take off one layer.
        if (vzryv == 0 || vzryv == 1)
        
        {
            // The checks go 60, then 61, then 62, so a value lowered by one check is never met by
            // an earlier check again. For example, 62 becomes 61 and stops there instead of
            // falling to 0.
            if (Buf_Index_plitka[num] == 60)
            {
                Buf_Index_plitka[num] = 0;
                Buf_stena_1[num] = 0;
                
                mas_plitka[num].SetActive(false);
            }
            if (Buf_Index_plitka[num] == 61)
            {
                // From 61 to 60: the layer-2 flag is cleared and the layer-1 flag is set, so the
                // flags match the new value.
                Buf_Index_plitka[num] = 60;
                Buf_stena_2[num] = 0;
                Buf_stena_1[num] = 1;
            }
            if (Buf_Index_plitka[num] == 62)
            {
                Buf_Index_plitka[num] = 61;
                Buf_stena_3[num] = 0;
                Buf_stena_2[num] = 1;
            }
        }
        else
        {
            // Any other vzryv removes up to two layers. 60 and 61 go to 0 and hide the tile, while
            // 62 drops to 60.
            if (Buf_Index_plitka[num] == 60)
            {
                Buf_Index_plitka[num] = 0;
                Buf_stena_1[num] = 0;

                mas_plitka[num].SetActive(false);
            }
            // This check follows the 60 check, so a tile that was 61 is cleared once here and not
            // again.
            if (Buf_Index_plitka[num] == 61)
            {
                Buf_Index_plitka[num] = 0;
                Buf_stena_2[num] = 0;
                Buf_stena_1[num] = 0;

                mas_plitka[num].SetActive(false);

            }
            if (Buf_Index_plitka[num] == 62)
            {
                // From 62 to 60: layer 3 is cleared and layer 1 is set, while Buf_stena_2 is not
                // changed.
                Buf_Index_plitka[num] = 60;
                Buf_stena_3[num] = 0;
                Buf_stena_1[num] = 1;
            }
        }


        // The whole board's edges are rebuilt after every call, because removing one layer changes
        // the edges of neighboring tiles.
        plitka_granica_processing();

    }//***

    //Построение границ плиток
    public void plitka_granica_processing()
    {
        // Recomputes the edge sprite of every wall tile. The loop stops before the last cell,
        // index total - 1.
        for (int i = 0; i < (total - 1); i++)
        {
            // A flag set to 1 means an edge is drawn on that side: either the cell is on the
            // board's edge there, or the neighbor has no wall of this level or higher.
            int l = 0; // левая граница
            int r = 0; // правая граница
            int u = 0; // верхняя граница
            int d = 0; // нижняя граница
            Vector3 temp_pos;

            // STENA1
            if (Buf_Index_plitka[i] == 60)
            {
                // In each pair of tests, the first catches the board edge, and the else branch
                // reads a neighbor only when it exists. For example, with max_x 8, i = 8 gets l =
                // 1 because 8 % 8 == 0, and it reads cell 0 for u. Row 0 is the top.
                if (i % max_x == 0) l = 1;
                else if (Buf_stena_1[i - 1] == 0 && Buf_stena_2[i-1] == 0 && Buf_stena_3[i-1] == 0) l = 1;
                if (i % max_x == max_x - 1) r = 1;
                else if (Buf_stena_1[i + 1] == 0 && Buf_stena_2[i+1] == 0 && Buf_stena_3[i+1] == 0) r = 1;
                if (i < max_x) u = 1;
                else if (Buf_stena_1[i - max_x] == 0 && Buf_stena_2[i - max_x] == 0 && Buf_stena_3[i - max_x] == 0) u = 1;
                if (i >= (total - max_x)) d = 1;
                else if (Buf_stena_1[i + max_x] == 0 && Buf_stena_2[i + max_x] == 0 && Buf_stena_3[i + max_x] == 0) d = 1;

                // A level-60 neighbor counts as joined when any of the three layer flags is set,
                // so thicker walls merge with the edges of thinner ones.
                sc01_set_plitka_sprite(mas_plitka[i], l, r, u, d, 1);

                temp_pos = mas_plitka[i].transform.position;
                // Each level has its own depth: 193, 194 or 195.
                temp_pos.z = 193;
                mas_plitka[i].transform.position = temp_pos;
            }

            //STENA2
            if (Buf_Index_plitka[i] == 61)
            {
                // For the middle level, only neighbors with layer 2 or 3 count as joined.
                if (i % max_x == 0) l = 1;
                else if (Buf_stena_2[i - 1] == 0 && Buf_stena_3[i - 1] == 0) l = 1;
                if (i % max_x == max_x - 1) r = 1;
                else if (Buf_stena_2[i + 1] == 0 && Buf_stena_3[i + 1] == 0) r = 1;
                if (i < max_x) u = 1;
                else if (Buf_stena_2[i - max_x] == 0 && Buf_stena_3[i - max_x] == 0) u = 1;
                if (i >= (total - max_x)) d = 1;
                else if (Buf_stena_2[i + max_x] == 0 && Buf_stena_3[i + max_x] == 0) d = 1;

                sc01_set_plitka_sprite(mas_plitka[i], l, r, u, d, 2);

                temp_pos = mas_plitka[i].transform.position;
                temp_pos.z = 194;
                mas_plitka[i].transform.position = temp_pos;
            }

            //STENA3
            if (Buf_Index_plitka[i] == 62)
            {
                // The top level joins only neighbors that also have layer 3.
                if (i % max_x == 0) l = 1;
                else if (Buf_stena_3[i - 1] == 0) l = 1;
                if (i % max_x == max_x - 1) r = 1;
                else if (Buf_stena_3[i + 1] == 0) r = 1;
                if (i < max_x) u = 1;
                else if (Buf_stena_3[i - max_x] == 0) u = 1;
                if (i >= (total - max_x)) d = 1;
                else if (Buf_stena_3[i + max_x] == 0) d = 1;

                sc01_set_plitka_sprite(mas_plitka[i], l, r , u, d, 3);
                
                temp_pos = mas_plitka[i].transform.position;
                temp_pos.z = 195;
                mas_plitka[i].transform.position = temp_pos;
            }

        }//***
    }//***

    //Установка спрайта плитки
    private void sc01_set_plitka_sprite(GameObject plitka, int l, int r, int u, int d, int stenka)
    {
        // Maps the four edge flags to sprite indices 1..16; index 0 is never used. 1..9 form a 3x3
        // frame (1 top-left, 2 top, 3 top-right, 4 left, 5 no edge, 6 right, 7 bottom-left, 8
        // bottom, 9 bottom-right). 10 is left plus right, 11 is top plus bottom, 12 to 15 are
        // three edges with the left, top, right or bottom side open, and 16 is all four.
        if (stenka == 1) 
        {
            if (l == 1 && u == 1 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[1];
            }
            else if (l == 0 && u == 1 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[2];
            }
            else if (l == 0 && u == 1 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[3];
            }
            else if (l == 1 && u == 0 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[4];
            }
            else if (l == 0 && u == 0 && r == 0 && d == 0)
            {
                // Index 5, with no edges, is the inner fill.
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[5];
            }
            else if (l == 0 && u == 0 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[6];
            }
            else if (l == 1 && u == 0 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[7];
            }
            else if (l == 0 && u == 0 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[8];
            }
            else if (l == 0 && u == 0 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[9];
            }
            else if (l == 1 && u == 0 && r == 1 && d == 0)
            {
                // Indices 10 and 11 are the two opposite-side pairs, left plus right and top plus
                // bottom.
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[10];
            }
            else if (l == 0 && u == 1 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[11];
            }
            else if (l == 0 && u == 1 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[12];
            }
            else if (l == 1 && u == 0 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[13];
            }
            else if (l == 1 && u == 1 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[14];
            }
            else if (l == 1 && u == 1 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[15];
            }
            else if (l == 1 && u == 1 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[16];
            }
        } 
        else if (stenka == 2)
        {
            // Same sixteen-way mapping, taken from the level-61 sprite array.
            if (l == 1 && u == 1 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[1];
            }
            else if (l == 0 && u == 1 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[2];
            }
            else if (l == 0 && u == 1 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[3];
            }
            else if (l == 1 && u == 0 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[4];
            }
            else if (l == 0 && u == 0 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[5];
            }
            else if (l == 0 && u == 0 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[6];
            }
            else if (l == 1 && u == 0 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[7];
            }
            else if (l == 0 && u == 0 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[8];
            }
            else if (l == 0 && u == 0 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[9];
            }
            else if (l == 1 && u == 0 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[10];
            }
            else if (l == 0 && u == 1 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[11];
            }
            else if (l == 0 && u == 1 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[12];
            }
            else if (l == 1 && u == 0 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[13];
            }
            else if (l == 1 && u == 1 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[14];
            }
            else if (l == 1 && u == 1 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[15];
            }
            else if (l == 1 && u == 1 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_61[16];
            }
        } 
        else if (stenka == 3)
        {
            // Same mapping for level 62. A stenka outside 1..3, or a flag other than 0 or 1,
            // leaves the sprite as it was.
            if (l == 1 && u == 1 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[1];
            }
            else if (l == 0 && u == 1 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[2];
            }
            else if (l == 0 && u == 1 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[3];
            }
            else if (l == 1 && u == 0 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[4];
            }
            else if (l == 0 && u == 0 && r == 0 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[5];
            }
            else if (l == 0 && u == 0 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[6];
            }
            else if (l == 1 && u == 0 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[7];
            }
            else if (l == 0 && u == 0 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[8];
            }
            else if (l == 0 && u == 0 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[9];
            }
            else if (l == 1 && u == 0 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[10];
            }
            else if (l == 0 && u == 1 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[11];
            }
            else if (l == 0 && u == 1 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[12];
            }
            else if (l == 1 && u == 0 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[13];
            }
            else if (l == 1 && u == 1 && r == 0 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[14];
            }
            else if (l == 1 && u == 1 && r == 1 && d == 0)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[15];
            }
            else if (l == 1 && u == 1 && r == 1 && d == 1)
            {
                plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_62[16];
            }
        }
    }

    //Бордюры между полем и вне его усанавливаются
    public void plitka_bordur_processing()
    {
        // Gives border cells (92) edge sprites against every non-92 neighbor and the board edge.
        // Unlike the wall pass, this loop covers all total cells.
        for (int i = 0; i < (total); i++)
        {
            int l = 0; // левая граница
            int r = 0; // правая граница
            int u = 0; // верхняя граница
            int d = 0; // нижняя граница

            // The same edge tests as the wall pass, but a neighbor is joined only if it is exactly
            // 92.
            if (Buf_Index[i] == 92)
            {
                if (i % max_x == 0) l = 1;
                else if ( Buf_Index[i - 1] != 92) l = 1;
                if (i % max_x == max_x - 1) r = 1;
                else if (Buf_Index[i + 1] != 92 ) r = 1;
                if (i < max_x) u = 1;
                else if (Buf_Index[i - max_x] != 92) u = 1;
                if (i >= (total - max_x)) d = 1;
                else if (Buf_Index[i + max_x] != 92) d = 1;

                // Border sprites are set on the piece objects in mas_fishka, not on mas_plitka.
                sc01_set_bordur_sprite(mas_fishka[i], l, r, u, d);
            }
            // A 93 cell gets the fill sprite from the level-60 set and is moved to depth 185.
            if (Buf_Index[i] == 93)
            {
                mas_fishka[i].GetComponent<SpriteRenderer>().sprite = mas_sprite_stena_60[5];
                mas_fishka[i].transform.position = new Vector3(mas_fishka[i].transform.position.x, mas_fishka[i].transform.position.y, 185);
            }
        }


        // The 93 cells become 92 only after the sprite pass. In that pass the 92 cells next to
        // them still drew an edge toward them; in a later call they are treated as ordinary border
        // cells.
        for (int i = 0; i < (total); i++)
        {
            if (Buf_Index[i] == 93)
            {
                Buf_Index[i] = 92;
            }
        }
    }

    //Установка спрайта бордура
    private void sc01_set_bordur_sprite(GameObject plitka, int l, int r, int u, int d)
    {
        // Uses the same sixteen-way flag mapping as sc01_set_plitka_sprite, with the border sprite
        // array.
        if (l == 1 && u == 1 && r == 0 && d == 0)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[1];
        }
        else if (l == 0 && u == 1 && r == 0 && d == 0)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[2];
        }
        else if (l == 0 && u == 1 && r == 1 && d == 0)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[3];
        }
        else if (l == 1 && u == 0 && r == 0 && d == 0)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[4];
        }
        else if (l == 0 && u == 0 && r == 0 && d == 0)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[5];
        }
        else if (l == 0 && u == 0 && r == 1 && d == 0)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[6];
        }
        else if (l == 1 && u == 0 && r == 0 && d == 1)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[7];
        }
        else if (l == 0 && u == 0 && r == 0 && d == 1)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[8];
        }
        else if (l == 0 && u == 0 && r == 1 && d == 1)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[9];
        }
        else if (l == 1 && u == 0 && r == 1 && d == 0)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[10];
        }
        else if (l == 0 && u == 1 && r == 0 && d == 1)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[11];
        }
        else if (l == 0 && u == 1 && r == 1 && d == 1)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[12];
        }
        else if (l == 1 && u == 0 && r == 1 && d == 1)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[13];
        }else if (l == 1 && u == 1 && r == 0 && d == 1)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[14];
        }
        else if (l == 1 && u == 1 && r == 1 && d == 0)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[15];
        }
        else if (l == 1 && u == 1 && r == 1 && d == 1)
        {
            plitka.GetComponent<SpriteRenderer>().sprite = mas_sprite_bordur[16];
        }
    }

    public void sc01_move()
    {
        // Runs the water step first, then one position calculation per column of the local
        // rectangle.
        sc01_control_water();
        // Only the row with the largest y (the bottom, since row 0 is the top) is used. For
        // example, with max_x 9, local_max_y 7 and x 1..7, i runs from 64 to 70.
        for(int i = local_max_y * max_x + local_min_x; i <= local_max_y * max_x + local_max_x; i++)
        {
            sc01_calculate_position(i);
        }
    }
}

/*
 * Holds built-in routines as script source in string fields, written in a C-like language with fn
 * declarations, typed var locals and overloads. The routines drive the device through calls such
 * as set_mode, move_to, measure, wait, pause_process, get_process_state, magnetize and demag.
 * Overloads that take a standard position or draw random angles work out alpha and beta, then
 * delegate to the full form. Many routines pause the process and poll get_process_state until it
 * leaves state 8 before going on. Durations are passed in seconds and multiplied by 1000 before
 * measure or wait.
 */
using System;

namespace OneOf.BackgroundProcess.Native
{
    /// <summary>
    /// Holds only static readonly script strings, fixed when the type initializes. Routines call
    /// each other by name inside the same text; for example, the random accm_static_action calls
    /// the explicit one. Renaming or re-typing a fn therefore means updating its callers in that
    /// string.
    /// </summary>
    class BuiltInFunctions
    {

        /// <summary>
        /// Static-step routines. accm_static_action overloads are chosen by argument count: five
        /// give explicit alpha and beta, four derive them from a standard position, and three draw
        /// them with generate_random_int(0, 90) and (0, 359). All of them end in the five-argument
        /// form, which calls set_mode(1, speed) and move_to first. With duration 5, that gives
        /// measure(5000), or wait(5000) between a pause and an unpause. accp_static_action polls
        /// every 500 ms until is_similar returns 0. static_action and the magnetized variant poll
        /// every 50 ms, and the user-validation and mm2000 ones every 1 ms, while state is 8.
        /// </summary>
        public static readonly String staticAction =
        #region STATIC ACTIONS
         @"
        /* ACCM */
        // With non-standard position
        fn accm_static_action(alpha: int, beta: int, duration: int, speed: int, should_measure: bool) {
            set_mode(1, speed);             // Set standard mode
            move_to(alpha, beta);           // Move to position

            if (should_measure) {
                measure(duration * 1000);   // Measure
            } else { 
                pause_process(true);        // Pause the process
                wait(duration * 1000);      // Wait
                pause_process(false);       // Un-pause the process
            } 
        }

        // With standard position
        fn accm_static_action(pos: int, duration: int, speed: int, should_measure: bool) {
            var alpha: int = get_alpha_from_std_pos(pos);
            var beta: int = get_beta_from_std_pos(pos);
    
            accm_static_action(alpha, beta, duration, speed, should_measure);
        }

        // Random
        fn accm_static_action(duration: int, speed: int, should_measure: bool) {
            var alpha: int = generate_random_int(0, 90);    // Generate random alpha
            var beta: int = generate_random_int(0, 359);    // Generate random beta
    
            accm_static_action(alpha, beta, duration, speed, should_measure);
        }

        /* ACCP */
        fn accp_static_action(alpha: int, beta: int, duration: int, should_measure: bool) {
            pause_process(true); // Pause the process
            while (is_similar(alpha, beta) != 0) { // Wait until device is in right position
                wait(500);
            }
            if (should_measure) {
                pause_process(false);       // Un-pause the process
                measure(duration * 1000); } // Measure
            else { // Wait
                pause_process(true); // Pause the process
                wait(duration * 1000);  // Wait
                pause_process(false);   // Un-pause the process
            }
        }

        /* ACC2, ACCB */
        fn static_action(duration: int, should_measure: bool) {
            pause_process(true); // Pause the process
            while (get_process_state() == 8) { // Wait until device is not in pause anymore
                wait(50);
            }
            if (should_measure) {
                pause_process(false); // Un-pause the process
                measure(duration * 1000); } // Measure
            else { // Wait
                pause_process(true); // Pause the process
                wait(duration * 1000); // Wait
                pause_process(false); // Un-pause the process
            }
        }

        fn static_action_magnetized(duration: int) {
            // wait user validation
            pause_process(true); // Pause the process
            while (get_process_state() == 8) { // Wait until device is not in pause anymore
                wait(50);
            }

            // wait mm2000 start
            pause_process(true); // Pause the process
            while (get_process_state() == 8) { // Wait until device is not in pause anymore
                wait(50);
            }

                pause_process(false); // Un-pause the process
                measure(duration * 1000); // Measure

        }

        fn static_action_magnetization_from_device(duration: int, intensity: float, slope_style: int, mag_type: int, increment: float, should_meaaure: bool, start_trigger: int, measure_duration: int) {

            // wait user validation
            //pause_process(true); // Pause the process
            //while (get_process_state() == 8) { // Wait until device is not in pause anymore
            //    wait(50);
            //}

            //pause_process(true); // Pause the process
            magnetize(duration, intensity, slope_style, mag_type, increment, should_meaaure, start_trigger, measure_duration);

            //while (get_MM2000_process_state() != 1) { // Wait that the mm2000 is ready
            //    wait(50);
            //}

        }

        fn static_action_demagnetization_from_device() {

            // wait user validation
            //pause_process(true); // Pause the process
            //while (get_process_state() == 8) { // Wait until device is not in pause anymore
            //    wait(50);
            //}

            //pause_process(true); // Pause the process
            mm2000_demag();

            //while (get_MM2000_process_state() != 1) { // Wait that the mm2000 is ready
            //    wait(50);
            //}

        }

        fn static_action_mm2000() {
            // wait user validation
            pause_process(true); // Pause the process
            while (get_process_state() == 8) { // Wait until device is not in pause anymore
                wait(1);
            }

            // wait mm2000 finished
            pause_process(true); // Pause the process
            while (get_process_state() == 8) { // Wait until device is not in pause anymore
                wait(1);
            }

                pause_process(false); // Un-pause the process

        }

        fn static_action_user_validation() {
            // wait user validation
            pause_process(true); // Pause the process
            while (get_process_state() == 8) { // Wait until device is not in pause anymore
                wait(1);
            }

            pause_process(false); // Un-pause the process
        }

        fn static_action_reset_measurement() {
            //pause_process(true); // Pause the process
            //wait(3000); // Wait
            //pause_process(false); // Un-pause the process
            start_new_measure();
        }

        fn static_action_mm2000_pause(duration : int) {
            mm2000_pause(duration);
        }

        fn static_action_mm2000_check_watch_placement(need_placement : bool) {
            check_watch_placement(need_placement);
        }";
        #endregion

        #region CONTINUOUS ROTATION
        /// <summary>
        /// Continuous-rotation routines. The int-alpha form calls set_mode(5, speed), moves to
        /// alpha with beta 0, then measures or waits for duration seconds. It ends with set_mode(1,
        /// 1). The overload whose first parameter is a bool reads the current alpha with get_alpha.
        /// When random_alpha is true it replaces that value with generate_random_int(0, 90); both
        /// branches then call the int form. The two overloads have the same arity and differ only
        /// in the type of that first parameter.
        /// </summary>
        public static readonly String continuousRotation =
        @"
        fn continuous_rotation(alpha: int, duration: int, speed: int, should_measure: bool) {
            set_mode(5, speed);     // Set continuous rotation mode
            move_to(alpha, 0);      // Move to the desired alpha

            if (should_measure) {
                measure(duration * 1000); // Measure
            } else {
                pause_process(true);    // Pause the process
                wait(duration * 1000);  // Wait
                pause_process(false);   // Un-pause the process
            }
            var bernard: int = set_mode(1, 1); // reset to standard mode. The result has to be in a variable for now
        }

        // With current alpha
        fn continuous_rotation(random_alpha: bool, duration: int, speed: int, should_measure: bool) {
            var alpha: int = get_alpha();                   // Get current alpha

            if (random_alpha) { 
                alpha = generate_random_int(0, 90);                    // Generate random alpha
                continuous_rotation(alpha, duration, speed, should_measure);    // Call main function
            } else {
                continuous_rotation(alpha, duration, speed, should_measure);    // Call main function
            }
        }";
        #endregion

        /// <summary>
        /// Demagnetize routine: it pauses and polls every 50 ms until get_process_state leaves 8,
        /// and calls demag() only when should_fire is true. It then pauses again and waits a fixed
        /// 3400 ms before pause_process(false). The step therefore lasts at least 3.4 s whether or
        /// not it fired.
        /// </summary>
        public static readonly String demag =
        #region DEMAGNETIZATION
        @"
        fn demagnetize(should_fire: bool) {
            pause_process(true); // Pause the process
            while (get_process_state() == 8) { // Wait until device is not in pause anymore
                wait(50);
            }
            if (should_fire) {
                demag(); // Fire demag
            }
            pause_process(true); // Pause the process
            wait(3400); // Wait until device has finished to demag
            pause_process(false); // Pause the process
        }";
        #endregion

    }
}

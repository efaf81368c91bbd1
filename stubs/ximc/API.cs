// Stand-in for the motor-controller library (namespace ximc) and its two controllers. The
// controllers live in this process: their names come from the environment variable
// XIMC_VIRTUAL_CONTROLLERS (names separated by ';'; unset: "Axis 1" and "Axis 2"; empty or ";":
// none). Each get answers what the last set stored, motion is worked out from the time elapsed
// at each call, and a controller keeps its state until the process ends. Probe hints such as
// network addresses are accepted and never contacted.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ximc
{
    public static class API
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<string, Controller> devices = new Dictionary<string, Controller>();
        private static readonly Dictionary<int, Controller> opened = new Dictionary<int, Controller>();
        private static readonly List<string[]> enumerations = new List<string[]>();
        private static int lastId;

        public static IntPtr enumerate_devices(int probe_flags, string hints)
        {
            string names = Environment.GetEnvironmentVariable("XIMC_VIRTUAL_CONTROLLERS") ?? "Axis 1;Axis 2";
            string[] found = names.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            lock (sync)
            {
                for (int i = 0; i < found.Length; i++)
                {
                    found[i] = "virtual:///" + found[i];
                    if (!devices.ContainsKey(found[i]))
                        devices[found[i]] = new Controller(found[i].Substring(11));
                }
                enumerations.Add(found);
                return new IntPtr(enumerations.Count);
            }
        }

        public static Result free_enumerate_devices(IntPtr device_enumeration)
        {
            lock (sync)
            {
                int index = device_enumeration.ToInt32() - 1;
                if (index < 0 || index >= enumerations.Count || enumerations[index] == null)
                    return Result.error;
                enumerations[index] = null;
                return Result.ok;
            }
        }

        public static int get_device_count(IntPtr device_enumeration)
        {
            lock (sync)
                return Enumeration(device_enumeration).Length;
        }

        public static string get_device_name(IntPtr device_enumeration, int device_index)
        {
            lock (sync)
                return Enumeration(device_enumeration)[device_index];
        }

        public static int open_device(string uri)
        {
            lock (sync)
            {
                Controller controller;
                if (!devices.TryGetValue(uri, out controller))
                    return -1;
                opened[++lastId] = controller;
                return lastId;
            }
        }

        public static Result close_device(ref int id)
        {
            lock (sync)
                return opened.Remove(id) ? Result.ok : Result.error;
        }

        /// <summary>
        /// Position + uPosition / 256 is always taken in steps, whatever MicrostepMode holds. The
        /// real library reads uPosition in the microstep mode that is set.
        /// </summary>
        public static Result command_move(int id, int Position, int uPosition)
        {
            lock (sync)
            {
                Controller c = Find(id);
                if (c == null) return Result.error;
                c.Start(0x01, Position + uPosition / 256.0);
                return Result.ok;
            }
        }

        public static Result command_left(int id) { return Command(id, 0x03); }

        public static Result command_right(int id) { return Command(id, 0x04); }

        public static Result command_stop(int id) { return Command(id, 0x05); }

        public static Result command_home(int id) { return Command(id, 0x06); }

        public static Result command_zero(int id)
        {
            lock (sync)
            {
                Controller c = Find(id);
                if (c == null) return Result.error;
                c.SetCounter(0);
                return Result.ok;
            }
        }

        /// <summary>Nothing outlives the process, so there is nothing to write.</summary>
        public static Result command_save_settings(int id)
        {
            lock (sync)
                return Find(id) == null ? Result.error : Result.ok;
        }

        /// <summary>
        /// Fills only MvCmdSts and the step position, and Flags is always 0. So no limit-switch or
        /// other state flag is ever reported, unlike a real controller.
        /// </summary>
        public static Result get_status(int id, ref status_t status)
        {
            lock (sync)
            {
                Controller c = Find(id);
                if (c == null) return Result.error;
                long microsteps = (long)Math.Round(c.Counter * 256);
                status.CurPosition = (int)Math.Floor(microsteps / 256.0);
                status.uCurPosition = (int)(microsteps - status.CurPosition * 256L);
                status.MvCmdSts = c.state;
                status.Flags = 0;
                return Result.ok;
            }
        }

        /// <summary>
        /// The calibration is ignored. Position comes out in steps rather than scaled by A and
        /// MicrostepMode as in the library, and EncPosition repeats the whole steps instead of an
        /// encoder count.
        /// </summary>
        public static Result get_position_calb(int id, out get_position_calb_t position, ref calibration_t calibration)
        {
            position = new get_position_calb_t();
            status_t status = new status_t();
            if (get_status(id, ref status) != Result.ok) return Result.error;
            position.Position = status.CurPosition + status.uCurPosition / 256f;
            position.EncPosition = status.CurPosition;
            return Result.ok;
        }

        /// <summary>Sets the position counter without moving the axis; one unit is one step.</summary>
        public static Result set_position_calb(int id, ref set_position_calb_t position, ref calibration_t calibration)
        {
            lock (sync)
            {
                Controller c = Find(id);
                if (c == null) return Result.error;
                c.SetCounter(position.Position);
                return Result.ok;
            }
        }

        public static Result get_controller_name(int id, out controller_name_t name)
        {
            name = new controller_name_t();
            return Get(id, ref name);
        }

        public static Result set_controller_name(int id, ref controller_name_t name) { return Set(id, name); }

        public static Result get_move_settings(int id, ref move_settings_t settings) { return Get(id, ref settings); }

        public static Result set_move_settings(int id, ref move_settings_t settings) { return Set(id, settings); }

        public static Result get_home_settings(int id, ref home_settings_t settings) { return Get(id, ref settings); }

        public static Result set_home_settings(int id, ref home_settings_t settings) { return Set(id, settings); }

        public static Result get_edges_settings(int id, ref edges_settings_t settings) { return Get(id, ref settings); }

        public static Result set_edges_settings(int id, ref edges_settings_t settings) { return Set(id, settings); }

        public static Result get_control_settings(int id, ref control_settings_t settings) { return Get(id, ref settings); }

        public static Result set_control_settings(int id, ref control_settings_t settings) { return Set(id, settings); }

        public static Result get_joystick_settings(int id, ref joystick_settings_t settings) { return Get(id, ref settings); }

        public static Result set_joystick_settings(int id, ref joystick_settings_t settings) { return Set(id, settings); }

        public static Result get_engine_settings(int id, ref engine_settings_t settings) { return Get(id, ref settings); }

        public static Result set_engine_settings(int id, ref engine_settings_t settings) { return Set(id, settings); }

        public static Result set_entype_settings(int id, ref entype_settings_t settings) { return Set(id, settings); }

        public static Result set_feedback_settings(int id, ref feedback_settings_t settings) { return Set(id, settings); }

        /// <summary>Answers what the last set of this kind stored on the controller.</summary>
        private static Result Get<T>(int id, ref T settings) where T : struct
        {
            lock (sync)
            {
                Controller c = Find(id);
                if (c == null) return Result.error;
                settings = c.Setting<T>();
                return Result.ok;
            }
        }

        private static Result Set<T>(int id, T settings) where T : struct
        {
            lock (sync)
            {
                Controller c = Find(id);
                if (c == null) return Result.error;
                c.settings[typeof(T)] = Detached(settings);
                return Result.ok;
            }
        }

        /// <summary>The settings with their own copy of any array in them, shared with no caller.</summary>
        private static object Detached(object settings)
        {
            if (!(settings is control_settings_t))
                return settings;
            control_settings_t control = (control_settings_t)settings;
            control.MaxSpeed = (uint[])control.MaxSpeed.Clone();
            return control;
        }

        private static string[] Enumeration(IntPtr device_enumeration)
        {
            int index = device_enumeration.ToInt32() - 1;
            return index >= 0 && index < enumerations.Count && enumerations[index] != null ? enumerations[index] : new string[0];
        }

        private static Result Command(int id, uint command)
        {
            lock (sync)
            {
                Controller c = Find(id);
                if (c == null) return Result.error;
                c.Start(command, 0);
                return Result.ok;
            }
        }

        /// <summary>The open controller with this id, brought up to the present; null if none.</summary>
        private static Controller Find(int id)
        {
            Controller controller;
            if (!opened.TryGetValue(id, out controller))
                return null;
            controller.Advance();
            return controller;
        }

        /// <summary>
        /// One axis. Positions are in steps; the axis moves at Speed x 2000 / 30 steps a second
        /// and has limit switches 400000 steps either side of where it started. MvCmdSts holds
        /// the last command's code, with 0x80 added while it runs.
        /// </summary>
        private class Controller
        {
            private const double Switch = 400000;

            public readonly Dictionary<Type, object> settings = new Dictionary<Type, object>();
            public uint state;

            private double place;           // where the axis stands, from where it started
            private double shift;           // what the position counter reads more than place
            private double target;          // a move's target, as a place
            private bool homeSecondLeg;     // homing has reached the switch and goes on by HomeDelta
            private readonly Stopwatch clock = Stopwatch.StartNew();
            private double lastSeconds;

            public Controller(string controllerName)
            {
                settings[typeof(controller_name_t)] = new controller_name_t { ControllerName = controllerName };
                settings[typeof(move_settings_t)] = new move_settings_t { Speed = 900 };
                settings[typeof(control_settings_t)] = new control_settings_t { MaxSpeed = new uint[10] };
            }

            /// <summary>The stored settings of this kind; zeros if none were set.</summary>
            public T Setting<T>() where T : struct
            {
                object stored;
                return settings.TryGetValue(typeof(T), out stored) ? (T)Detached(stored) : default(T);
            }

            public double Counter
            {
                get { return place + shift; }
            }

            public void SetCounter(double counter)
            {
                shift = counter - place;
            }

            public void Start(uint command, double counterTarget)
            {
                target = counterTarget - shift;
                homeSecondLeg = false;
                state = command == 0x05 ? command : command | 0x80;
            }

            public void Advance()
            {
                double now = clock.Elapsed.TotalSeconds;
                double travel = Setting<move_settings_t>().Speed * 2000.0 / 30 * (now - lastSeconds);
                lastSeconds = now;
                while ((state & 0x80) != 0)
                {
                    double goal = Goal();
                    double distance = Math.Abs(goal - place);
                    if (distance > travel)
                    {
                        place += Math.Sign(goal - place) * travel;
                        return;
                    }
                    place = goal;
                    travel -= distance;
                    if ((state & 0x3F) == 0x06 && !homeSecondLeg)
                        homeSecondLeg = true;
                    else
                        state &= 0x3F;
                }
            }

            /// <summary>Where the running command ends, as a place, seen from where the axis stands.</summary>
            private double Goal()
            {
                home_settings_t home = Setting<home_settings_t>();
                edges_settings_t edges = Setting<edges_settings_t>();
                if ((state & 0x3F) == 0x06)
                {
                    double limitSwitch = (home.HomeFlags & (uint)HomeFlags.HOME_DIR_FIRST) != 0 ? Switch : -Switch;
                    if (!homeSecondLeg)
                        return limitSwitch;
                    return Math.Max(-Switch, Math.Min(Switch, limitSwitch + home.HomeDelta + home.uHomeDelta / 256.0));
                }
                double left = -Switch, right = Switch;
                if ((edges.BorderFlags & (uint)BorderFlags.BORDER_STOP_LEFT) != 0)
                    left = Math.Max(left, edges.LeftBorder - shift);
                if ((edges.BorderFlags & (uint)BorderFlags.BORDER_STOP_RIGHT) != 0)
                    right = Math.Min(right, edges.RightBorder - shift);
                double goal = (state & 0x3F) == 0x03 ? double.MinValue : (state & 0x3F) == 0x04 ? double.MaxValue : target;
                return goal > place ? Math.Max(place, Math.Min(goal, right)) : Math.Min(place, Math.Max(goal, left));
            }
        }
    }
}

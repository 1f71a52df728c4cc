/*
 * Represents a folder with an Id, a byte-array TimeStamp, a nullable IdPasta, a name and a list of
 * Permissao entries, each raising PropertyChanged when it changes. IdsPermissoes is not stored; it
 * is recomputed from the permission list on every read. The nested Permissao type follows the same
 * notification pattern per entry. It also offers EntityChanged, a handler that copies a new Id
 * from another object's change event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class PastaDTO : INotifyPropertyChanged
    {
        int _Id;
        byte[] _TimeStamp;
        int? _IdPasta;
        string _Nome;
        List<Permissao> _Permissoes;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value)
                    return;

                _Id = value;
                
                OnPropertyChanged(Constants.Pasta.Id);
            }
        }

        public byte[] TimeStamp
        {
            get { return _TimeStamp; }
            set
            {
                // byte[] does not override Equals, so a new array with identical bytes still
                // counts as a change.
                if (Equals(_TimeStamp, value))
                    return;

                _TimeStamp = value;

                OnPropertyChanged(Constants.Pasta.TimeStamp);
            }
        }

        public int? IdPasta
        {
            get { return _IdPasta; }
            set
            {
                // Nullable equality treats null as equal to null and never equal to a value, so
                // going from 3 to null raises.
                if (_IdPasta.Equals(value))
                    return;
                
                _IdPasta = value;
                
                OnPropertyChanged(Constants.Pasta.IdPasta);
            }
        }

        public string Nome
        {
            get { return _Nome; }
            set
            {
                if (_Nome == value)
                    return;

                _Nome = value;
                
                OnPropertyChanged(Constants.Pasta.Nome);
            }
        }

        public List<Permissao> Permissoes
        {
            get { return _Permissoes; }
            set
            {
                if (Equals(_Permissoes, value))
                    return;

                _Permissoes = value;
                
                // IdsPermissoes is raised here because it is derived from the list. It is not
                // raised when an entry's Autorizado or Id changes in place.
                OnPropertyChanged(Constants.Pasta.IdsPermissoes);
                OnPropertyChanged(Constants.Pasta.Permissoes);
            }
        }

        public List<int> IdsPermissoes
        {
            // Builds a new list on each read, keeping only authorized entries with a nonzero Id.
            // Entries {Id 5, true}, {Id 0, true} and {Id 7, false} yield [5], and a null list
            // yields an empty list rather than null.
            get { return Permissoes == null ? new List<int>() : Permissoes.Where(u => u.Id != 0 && u.Autorizado).Select(u => u.Id).ToList(); }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        public class Permissao : INotifyPropertyChanged
        {
            bool _Autorizado;
            int _Id;
            int _IdUsuario;
            string _Nome;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            public bool Autorizado
            {
                get { return _Autorizado; }
                set
                {
                    if (_Autorizado == value)
                        return;

                    _Autorizado = value;
                    
                    OnPropertyChanged(Constants.PastaPermissao.Autorizado);
                }
            }

            public int Id
            {
                get { return _Id; }
                set
                {
                    if (_Id == value)
                        return;

                    _Id = value;
                    
                    OnPropertyChanged(Constants.PastaPermissao.Id);
                }
            }

            public int IdUsuario
            {
                get { return _IdUsuario; }
                set
                {
                    if (_IdUsuario == value)
                        return;

                    _IdUsuario = value;
                    
                    OnPropertyChanged(Constants.PastaPermissao.IdUsuario);
                }
            }

            public string Nome
            {
                get { return _Nome; }
                set
                {
                    if (_Nome == value)
                        return;
                    
                    _Nome = value;
                    
                    OnPropertyChanged(Constants.PastaPermissao.Nome);
                }
            }

            /// <summary>
            /// Has the PropertyChangedEventHandler shape, so it can be attached to another object's
            /// PropertyChanged. Every other property name is ignored.
            /// </summary>
            public void EntityChanged(Object sender, PropertyChangedEventArgs e)
            {
                // Reads the sender's Id by reflection and unboxes it as int. A sender with no such
                // property, or with one of another type such as long, throws here.
                if (e.PropertyName == "Id")
                    Id = (int)(sender.GetType().GetProperty("Id").GetValue(sender, null));
            }

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Designers {
    /// <summary>
    /// Names a new component after its type with the first number that is free in its container.
    /// </summary>
    public class NameCreationService : INameCreationService {
        public string CreateName(IContainer container, Type dataType) {
            string baseName = char.ToLower(dataType.Name[0]) + dataType.Name.Substring(1);
            int number = 1;
            while (container.Components[baseName + number] != null) {
                number++;
            }
            return baseName + number;
        }

        public bool IsValidName(string name) {
            return CodeGenerator.IsValidLanguageIndependentIdentifier(name);
        }

        public void ValidateName(string name) {
            if (!IsValidName(name)) {
                throw new ArgumentException("Not a valid name: " + name);
            }
        }
    }
}

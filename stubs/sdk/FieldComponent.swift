// Stands in for the FIT SDK file FieldComponent.swift.

// Stands in for the FIT SDK file SubField.swift.
